/*
 * Single entry point that takes one consumer event and a cancellation token and returns a Task.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Weltetor.Wildcat.Domain.Abstractions.Events.ConsumerEvents;

public interface IConsumerEventDispatcher
{
    Task DispatchAsync(IConsumerEvent consumerEvent, CancellationToken cancellationToken);
}
