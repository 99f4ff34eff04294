/*
 * Disposable consumer with a Guid id: it is given partitions or topics, consumes envelopes
 * (possibly null) and commits each one.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Clients;

public interface IConsumer : IDisposable
{
    Guid Id { get; }
    Task<IEnvelope?> Consume(CancellationToken cancelationToken);
    void SetAssign(IReadOnlyCollection<AssignPartition> partitions);
    void SetSubscription(IEnumerable<string> topics);
    void Commit(IEnvelope envelope);
}
