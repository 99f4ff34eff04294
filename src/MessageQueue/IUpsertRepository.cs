/*
 * Upsert takes one envelope and returns a read-only collection of aggregate roots.
 */
using Weltetor.Wildcat.Domain.Abstractions.Models;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue;

public interface IUpsertRepository
{
    public Task<IReadOnlyCollection<IAggregateRoot>> Upsert(IEnvelope envelope, CancellationToken cancellationToken);
}
