/*
 * Offers DispatchAsync and QueueAsync for one event each, plus SendQueueAsync. SendQueueAsync
 * takes no event, so anything it sends is state the implementation keeps between calls.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Weltetor.Wildcat.Domain.Abstractions.Events.IntegrationEvents;

public interface IIntegrationEventDispatcher
{
    Task DispatchAsync(IIntegrationEvent integrationEvent, CancellationToken cancellationToken);

    Task QueueAsync(IIntegrationEvent integrationEvent, CancellationToken cancellationToken);

    Task SendQueueAsync(CancellationToken cancellationToken);
}
