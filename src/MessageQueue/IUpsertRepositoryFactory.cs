/*
 * Returns an upsert repository chosen by the entity type argument.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue;

public interface IUpsertRepositoryFactory
{
    public IUpsertRepository GetRepository<TEntity>();
}
