namespace Weltetor.Wildcat.Domain.Abstractions.Services.Cache.Models;

/// <summary>
/// Cacheable entity contract, to be used when caching entities
/// </summary>
public interface ICacheableKeyRequest
{
    /// <summary>
    /// The entity cache key
    /// </summary>
    string? CacheKey { get; }
}
