/*
 * Disposable producer with two Guids and a topic prefix; Produce takes a whole batch.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Clients;

public interface IProducer : IDisposable
{
    Guid ProducerId { get; }
    Guid LockId { get; }
    string TopicPrefix { get; }
    Task<IMessageQueueResult> Produce(IMessageQueueBatch envelopeBatch, CancellationToken cancellationToken);
}
