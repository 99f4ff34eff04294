/*
 * Failbox service: AddAsync takes an exception with its envelope and returns a bool; the rest
 * fetch retry failures without a size argument, remove one failbox, commit, and report the wait
 * until the next and the count.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Failboxes;

public interface IFailboxService
{
    Task<bool> AddAsync(Exception ex, IEnvelope envelope, CancellationToken cancellationToken);
    Task<IReadOnlyCollection<Failbox>> GetNextRetryFailuresAsync(CancellationToken cancellationToken);
    Task RemoveFailboxAsync(Failbox failbox, CancellationToken cancellationToken);
    Task CommitAsync(CancellationToken cancellationToken);
    Task<TimeSpan> GetTimeUntilNextAsync(CancellationToken cancellationToken);
    Task<long> GetFailboxCountAsync(CancellationToken cancellationToken);
}
