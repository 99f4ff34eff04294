using System.Collections.Generic;

namespace Weltetor.Wildcat.Domain.Abstractions.Services.Cache.Models;

/// <summary>
/// Cacheable entity contract, to be used when caching entities
/// </summary>
public interface ICacheableEntity
{
    /// <summary>
    /// The entity cache key
    /// </summary>
    string EntityCacheKey { get; }

    /// <summary>
    /// Attaches cache keys to the entity.
    /// </summary>
    /// <remarks>
    /// This will allow chained flushing of entity keys when one of the associated entity keys is gone.
    /// </remarks>
    /// <returns>The cache keys associated.</returns>
    IEnumerable<string> GetAttachedCacheKeys();
}
