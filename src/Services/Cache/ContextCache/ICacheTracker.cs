namespace Weltetor.Wildcat.Domain.Abstractions.Services.Cache.ContextCache;

/// <summary>
/// The cache tracker which allows setting off global events for multi threaded services
/// </summary>
public interface ICacheTracker
{
    /// <summary>
    /// Gets all the caches that are open.
    /// </summary>
    /// <returns>The caches</returns>
    IContextCache[] GetOpenCaches();

    /// <summary>
    /// Registers a scoped cache to the cache tracker and assigns an ordering.
    /// </summary>
    /// <param name="cache"></param>
    ICacheTracker RegisterCache(IContextCache cache);

    /// <summary>
    /// Unregisters a scoped cache from the cache tracker
    /// </summary>
    /// <param name="cache">The cache</param>
    void UnregisterCache(IContextCache cache);

    /// <summary>
    /// Invalidates the context caches
    /// </summary>
    void Invalidate();
}
