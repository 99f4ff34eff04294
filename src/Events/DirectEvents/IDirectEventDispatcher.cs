/*
 * Takes one direct event and a cancellation token and returns a Task.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Weltetor.Wildcat.Domain.Abstractions.Events.DirectEvents;

public interface IDirectEventDispatcher
{
    Task DispatchAsync(IDirectEvent directEvent, CancellationToken cancellationToken);
}
