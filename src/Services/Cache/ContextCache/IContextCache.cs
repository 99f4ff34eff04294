using System;
using System.Threading.Tasks;

namespace Weltetor.Wildcat.Domain.Abstractions.Services.Cache.ContextCache;

/// <summary>
/// The caching interface for a context cache (a timeframe that the cache is valid for)
/// </summary>
public interface IContextCache : IDisposable
{
    /// <summary>
    /// The id of the cache
    /// </summary>
    Guid Id { get; }

    /// <summary>
    /// Whether the context cache is invalidatable
    /// </summary>
    bool Invalidatable { get; }

    /// <summary>
    /// Gets the cache object type.
    /// </summary>
    /// <param name="key">The key</param>
    /// <param name="tag">The tag to group on (allows grouping by account id etc or even to uniquely prefix it, while still being safe from disposal)</param>
    /// <param name="selector">The cache selector to run as a fallback if it cannot find the value in the cache</param>
    /// <param name="filePath">The file that called the method</param>
    /// <param name="methodName">The method name that called it</param>
    /// <typeparam name="T">The generic type</typeparam>
    /// <returns>The cached object.</returns>
    Task<T?> Cache<T>(Guid key, string tag, Func<Guid, Task<ICacheObject<T?>>> selector, string filePath = "", string methodName = "");

    /// <summary>
    /// Gets a cached object of a generic type from the cache.
    /// </summary>
    /// <param name="key">The key</param>
    /// <param name="tag">The tag to group on (allows grouping by account id etc or even to uniquely prefix it, while still being safe from disposal)</param>
    /// <typeparam name="T">The generic type that it gets cast to.</typeparam>
    /// <returns>The object from cache</returns>
    ICacheObject<T?>? GetCachedObject<T>(Guid key, string tag);

    /// <summary>
    /// Removes a cached object from the cache (returns task as it may trigger events where disposal is required)
    /// </summary>
    /// <param name="key">The key</param>
    /// <param name="tag">The tag to group on (allows grouping by account id etc or even to uniquely prefix it, while still being safe from disposal)</param>
    void RemoveCachedObject<T>(Guid key, string tag);

    /// <summary>
    /// Adds a cached object to the cache.
    /// </summary>
    /// <param name="key">The key</param>
    /// <param name="tag">The tag to group on (allows grouping by account id etc or even to uniquely prefix it, while still being safe from disposal)</param>
    /// <param name="value">The object to get from cache</param>
    /// <typeparam name="T">The type associated.</typeparam>
    void AddCachedObject<T>(Guid key, string tag, ICacheObject<T?> value);

    /// <summary>
    /// Generates a cache key from it's values
    /// </summary>
    /// <param name="values">The values to generate a cache key from.</param>
    /// <returns>The cache key</returns>
    string GenerateCacheKey(object?[] values);

    /// <summary>
    /// Invalidates the cache
    /// </summary>
    void Invalidate();
}
