/*
 * Payload source with a count, a Dequeue that may return null, and an OnDelivery callback taking
 * status, payload, optional exception and token.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue;

public interface IMessageQueueBatch
{
    Func<MessageQueueDeliveryStatus, MessagePayload, Exception?, CancellationToken, Task> OnDelivery { get; }
    Task<long> GetCount(CancellationToken cancellationToken);
    Task<MessagePayload?> Dequeue(CancellationToken cancellationToken);
}
