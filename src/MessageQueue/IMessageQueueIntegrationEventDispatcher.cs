/*
 * Takes an envelope from a consumer and returns a bool result.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue;

public interface IMessageQueueIntegrationEventDispatcher
{
    Task<bool> DispatchFromConsumer(IEnvelope evenlope, CancellationToken cancellationToken);
}
