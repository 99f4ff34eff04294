using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Weltetor.Wildcat.Domain.Abstractions.Services.Cache;

/// <summary>
/// Service to generate cache keys
/// </summary>
public interface ICacheKeyService
{
    /// <summary>
    /// Generates the key for any type with the set up being with the provider set in the .env
    /// </summary>
    /// <param name="key">The key</param>
    /// <param name="type">The type associated (Used by the master cache key to allow invalidation of child type caches)</param>
    /// <param name="cancellationToken">The cancellation token</param>
    /// <returns>The unique key</returns>
    Task<string> GenerateKeyAsync(string key, Type type, CancellationToken cancellationToken);

    /// <summary>
    /// Generates the key for a cacheable object with the set up being with the provider set in the .env
    /// </summary>
    /// <param name="keyTemplate">The key template</param>
    /// <param name="arguments">The list of arguments, where an item is {item-:arg0}</param>
    /// <param name="type">The type associated (Used by the master cache key to allow invalidation of child type caches)</param>
    /// <param name="cancellationToken">The cancellation token</param>
    /// <returns>The built key</returns>
    Task<string> GenerateKeyAsync(string keyTemplate, object?[] arguments, Type type, CancellationToken cancellationToken);

    /// <summary>
    /// Generates the keys for a block of cacheable objects with the set up being with the provider set in the .env
    /// </summary>
    /// <typeparam name="TKey">The key type</typeparam>
    /// <param name="keyTemplate">The key template</param>
    /// <param name="arguments">The list of arguments, where an item is {item-:arg0}</param>
    /// <param name="type">The type associated (Used by the master cache key to allow invalidation of child type caches)</param>
    /// <param name="cancellationToken">The cancellation token</param>
    /// <returns>The built key</returns>
    Task<Dictionary<TKey, string>> GenerateKeysAsync<TKey>(string keyTemplate, object?[] arguments, Type type, CancellationToken cancellationToken) where TKey : notnull;

    /// <summary>
    /// Prefixes the master cache key with existing cached keys from child entities (such as dto keys from their respective entities). 
    /// </summary>
    /// <param name="cacheKey">The key name</param>
    /// <param name="type">The type associated</param>
    /// <param name="cancellationToken">The cancellation token</param>
    /// <returns>The new master cache key that includes the prefix</returns>
    Task<string> PrefixMasterCacheKeyAsync(string cacheKey, Type type, CancellationToken cancellationToken);
}
