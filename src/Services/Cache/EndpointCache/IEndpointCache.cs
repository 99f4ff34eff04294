using System;
using System.Threading;
using System.Threading.Tasks;

namespace Weltetor.Wildcat.Domain.Abstractions.Services.Cache.EndpointCache;

/// <summary>
/// The endpoint cache
/// </summary>
public interface IEndpointCache : IDisposable, IAsyncDisposable
{
    /// <summary>
    /// Returns the amount of items in the cache
    /// </summary>
    /// <param name="full">Whether to iterate through every single item or just count the first level (full using a hashset)</param>
    /// <param name="cancellationToken">The cancellation token</param>
    /// <returns>The task</returns>
    Task<long> GetCountAsync(bool full, CancellationToken cancellationToken);

    /// <summary>
    /// Returns whether the cache is invalidated
    /// </summary>
    /// <param name="cancellationToken">The cancellation token</param>
    /// <returns>The task</returns>
    Task<bool> GetIsIsInvalidatedAsync(CancellationToken cancellationToken);

    /// <summary>
    /// Gets the item from the cache or runs it against the cache func if it is not found, returns the object
    /// </summary>
    /// <param name="key">The key</param>
    /// <param name="cacheFunction">The function to run in the case the cache does not exist</param>
    /// <param name="cancellationToken">The cancellation token</param>
    /// <typeparam name="TOut">The type of the return of that item</typeparam>
    /// <returns>The task with the item</returns>
    Task<TOut?> GetAsync<TOut>(string key, Func<string, CancellationToken, Task<TOut?>> cacheFunction, CancellationToken cancellationToken);

    /// <summary>
    /// Gets the item from the cache, returns the object if null it will be because the cache key does not exist.
    /// </summary>
    /// <param name="key">The key</param>
    /// <param name="refreshSlideOutTime">Whether to refresh the time at which it will be slit out of the cache</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    /// <typeparam name="TOut">The type of the return of that item</typeparam>
    /// <returns>The task with the item</returns>
    Task<TOut?> GetAsync<TOut>(string key, bool refreshSlideOutTime, CancellationToken cancellationToken);

    /// <summary>
    /// Adds the item from the cache or updates it to the latest value
    /// </summary>
    /// <param name="key">The key</param>
    /// <param name="data">The cacheable data to insert or update</param>
    /// <param name="cancellationToken">The cancellation token</param>
    /// <typeparam name="TOut">The type of the item</typeparam>
    /// <returns>The task</returns>
    Task AddOrUpdateAsync<TOut>(string key, TOut data, CancellationToken cancellationToken);

    /// <summary>
    /// Invalidates the cache (there is a version check, so if the version does not match, it needs to be invalidated)
    /// </summary>
    /// <returns></returns>
    Task InvalidateAsync(CancellationToken cancellationToken);

    /// <summary>
    /// Invalidates a particular key inside the cache.
    /// </summary>
    /// <param name="key">The key</param>
    /// <param name="cancellationToken">The cancellation token</param>
    /// <returns></returns>
    Task InvalidateAsync(string key, CancellationToken cancellationToken);

    /// <summary>
    /// Returns whether the cache contains anything.
    /// </summary>
    /// <param name="cancellationToken">The cancellation token</param>
    /// <returns>True of false, depending on whether something is in the cache</returns>
    Task<bool> Any(CancellationToken cancellationToken);
}
