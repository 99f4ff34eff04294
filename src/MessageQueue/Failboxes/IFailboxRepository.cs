/*
 * Failbox repository that adds to the base repository a take-limited fetch of retry failures, the
 * time until the next one, a 64-bit count and a full list.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Failboxes;

public interface
    IFailboxRepository : IRepository<Failbox>
{
    Task<IReadOnlyCollection<Failbox>> GetNextRetryFailuresAsync(int take,
        CancellationToken cancellationToken);

    Task<TimeSpan> GetTimeUntilNextAsync(CancellationToken cancellationToken);
    Task<long> GetLongCountAsync(CancellationToken cancellationToken);
    Task<IReadOnlyCollection<Failbox>> GetAllAsync(CancellationToken cancellationToken);
}
