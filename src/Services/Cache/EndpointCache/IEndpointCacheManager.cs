using System;
using System.Threading;
using System.Threading.Tasks;

namespace Weltetor.Wildcat.Domain.Abstractions.Services.Cache.EndpointCache;

/// <summary>
/// Manager for the endpoint caches.
/// </summary>
public interface IEndpointCacheManager
{
    /// <summary>
    /// Gets the cache by its key. Disposing this with create a new version.
    /// </summary>
    /// <param name="cache">The cache</param>
    /// <param name="key">The key</param>
    /// <param name="slideoutTime">The slideout length of time before the cache is gone</param>
    /// <param name="cancellationToken">The cancellation token</param>
    /// <returns>The async enumerable key</returns>
    Task<IEndpointCache> GetCacheAsync(string cache, string key, TimeSpan slideoutTime, CancellationToken cancellationToken);

    /// <summary>
    /// Triggers invalidation from outside of the environment.
    /// </summary>
    /// <param name="cache">The cache</param>
    /// <param name="cancellationToken">The cancellation token</param>
    /// <param name="key">The key</param>
    /// <returns>The task</returns>
    Task InvalidateAsync(string cache, string key, CancellationToken cancellationToken);
}
