/*
 * Lists the entity types it handles and gives the cache keys for one updated entity.
 */
using Weltetor.Wildcat.Domain.Abstractions.Models;

namespace Weltetor.Wildcat.Domain.Abstractions.Services;

public interface ICacheKeyFetcher
{
    IEnumerable<Type> GetEntityTypes();
    IEnumerable<string> GetKeysForType(IEntity updatedEntity);
}
