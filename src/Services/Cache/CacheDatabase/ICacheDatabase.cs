using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Services.Cache.ResponseCache;

namespace Weltetor.Wildcat.Domain.Abstractions.Services.Cache.CacheDatabase;

/// <summary>
/// Contract for caching to a cachedatabase
/// </summary>
public interface ICacheDatabase
{
    /// <summary>
    /// Gets a cacheable dto from the database.
    /// </summary>
    /// <param name="key">Key of the dto</param>
    /// <param name="validateVersion">Validates the version of the dto retrieved</param>
    /// <param name="cancellationToken">Cancellation Token</param>
    /// <returns>The cached Dto</returns>
    /// <exception cref="Exception">Thrown if the ICacheableDto deserialised does not implement ICacheableDto</exception>
    Task<T?> GetDtoAsync<T>(string key, Version validateVersion, CancellationToken cancellationToken = default) where T : ICacheableDto;

    /// <summary>
    /// Gets a cacheable dto from the database.
    /// </summary>
    /// <param name="key">Key of the dto</param>
    /// <param name="validateVersion">Validates the version of the dto retrieved</param>
    /// <param name="cancellationToken">Cancellation Token</param>
    /// <returns>The cached Dto</returns>
    /// <exception cref="Exception">Thrown if the ICacheableDto deserialised does not implement ICacheableDto</exception>
    Task<T?> GetGlobalDtoAsync<T>(string key, Version validateVersion, CancellationToken cancellationToken = default) where T : ICacheableDto;

    /// <summary>
    /// Sets a cacheable dto to the database for a set length of time.
    /// </summary>
    /// <param name="key">Key of the dto</param>
    /// <param name="dto">The Dto to cache</param>
    /// <param name="timeToLive">The length of time set to the dto before being flushed from the cache</param>
    /// <param name="replaceIfExists">Whether to flush the entity if it exists</param>
    /// <param name="cancellationToken">Cancellation Token</param>
    /// <returns>Whether the dto was cached successfully</returns>
    Task<bool> SetDtoAsync<T>(string key, T dto, TimeSpan? timeToLive, bool replaceIfExists, CancellationToken cancellationToken = default) where T : ICacheableDto;

    /// <summary>
    /// Sets a global cacheable dto to the database for a set length of time.
    /// </summary>
    /// <param name="key">Key of the dto</param>
    /// <param name="dto">The Dto to cache</param>
    /// <param name="timeToLive">The length of time set to the dto before being flushed from the cache</param>
    /// <param name="replaceIfExists">Whether to flush the entity if it exists</param>
    /// <param name="cancellationToken">Cancellation Token</param>
    /// <returns>Whether the Dto was cached successfully</returns>
    Task<bool> SetGlobalDtoAsync<T>(string key, T dto, TimeSpan? timeToLive, bool replaceIfExists, CancellationToken cancellationToken = default) where T : ICacheableDto;

    /// <summary>
    /// Locks a dto for a length of time
    /// </summary>
    /// <param name="key">Key of the dto</param>
    /// <param name="dto">The Dto to cache</param>
    /// <param name="timeToLive">The length of time set to the dto before being flushed from the cache</param>
    /// <param name="cancellationToken">Cancellation Token</param>
    /// <returns>Whether the key was locked successfully</returns>
    Task<bool> LockDtoAsync<T>(string key, T dto, TimeSpan timeToLive, CancellationToken cancellationToken = default) where T : ICacheableDto;

    /// <summary>
    /// Gets a cacheable dto list from the database.
    /// </summary>
    /// <param name="key">Key of the dto list</param>
    /// <param name="timeToLive">The length of time set to the dto before being flushed from the cache</param>
    /// <param name="cancellationToken">Cancellation Token</param>
    /// <returns>An enumerable list of the dtos that match the key</returns>
    /// <exception cref="Exception">Thrown if the requested items do not implement ICacheableDto</exception>
    Task<ICacheList<T>> DtoListGlobalAsync<T>(string key, TimeSpan? timeToLive, CancellationToken cancellationToken = default) where T : IDto;

    /// <summary>
    /// Gets a cacheable dto list from the database.
    /// </summary>
    /// <param name="key">Key of the dto list</param>
    /// <param name="timeToLive">The length of time set to the dto before being flushed from the cache</param>
    /// <param name="cancellationToken">Cancellation Token</param>
    /// <returns>An enumerable list of the dtos that match the key</returns>
    /// <exception cref="Exception">Thrown if the requested items do not implement ICacheableDto</exception>
    Task<ICacheList<T>> DtoListAsync<T>(string key, TimeSpan? timeToLive, CancellationToken cancellationToken = default) where T : IDto;

    /// <summary>
    /// Gets a object as a HashSet from the database.
    /// </summary>
    /// <param name="key">Key of the dto list</param>
    /// <param name="timeToLive">The length of time set to the dto before being flushed from the cache</param>
    /// <param name="cancellationToken">Cancellation Token</param>
    /// <returns>An enumeration of key value pairs that represent the elements in the back end object</returns>
    Task<ICacheHashSet> HashSetAsync(string key, TimeSpan? timeToLive, CancellationToken cancellationToken = default);

    /// <summary>
    /// Gets a object as a HashSet from the database.
    /// </summary>
    /// <param name="key">Key of the dto list</param>
    /// <param name="timeToLive">The length of time set to the dto before being flushed from the cache</param>
    /// <param name="cancellationToken">Cancellation Token</param>
    /// <returns>An enumeration of key value pairs that represent the elements in the back end object</returns>
    Task<ICacheHashSet> HashSetGlobalAsync(string key, TimeSpan? timeToLive, CancellationToken cancellationToken = default);

    /// <summary>
    /// Gets key metadata from the database.
    /// </summary>
    /// <param name="key">Key of the dto list</param>
    /// <param name="isGlobalKey">Is a global key</param>
    /// <param name="cancellationToken">Cancellation Token</param>
    /// <returns>The metadata associated with </returns>
    Task<IKeyMetadata> GetKeyMetadataAsync(string key, bool isGlobalKey, CancellationToken cancellationToken = default);

    /// <summary>
    /// Deletes keys via a pattern.
    /// </summary>
    /// <remarks>
    /// Some providers may throw an exception if the number of existing keys is too large. For example, in .NET 7 running against multiple redis slots, this causes an exception with the keys KEYS from StackExchange.Redis. Running it against a single slot, and testing the keys * pattern accounts for over 100 000 keys without an issue.
    /// </remarks>
    /// <param name="pattern">The pattern to find a key against</param>
    /// <param name="isGlobalKey">Is a global key</param>
    /// <param name="cancellationToken">Cancellation Token</param>
    /// <returns>The number of deleted keys</returns>
    Task<long> DeleteByPattern(string pattern, bool isGlobalKey, CancellationToken cancellationToken = default);

    /// <summary>
    /// Deletes keys via a prefix.
    /// </summary>
    /// <param name="prefix">The prefix on a key</param>
    /// <param name="cancellationToken">Cancellation Token</param>
    /// <param name="isGlobalKey">Is a global key</param>
    /// <returns>The number of deleted keys</returns>
    Task<int> DeleteByPrefix(string prefix, bool isGlobalKey, CancellationToken cancellationToken = default);

    /// <summary>
    /// Deletes a key
    /// </summary>
    /// <param name="key">The key to delete</param>
    /// <param name="isGlobalKey">Is a global key</param>
    /// <param name="cancellationToken">Cancellation Token</param>
    /// <returns>Whether it was deleted</returns>
    Task<bool> DeleteByKey(string key, bool isGlobalKey, CancellationToken cancellationToken = default);

    /// <summary>
    /// Delete several keys at once
    /// </summary>
    /// <param name="keys">The keys to delete</param>
    /// <param name="isGlobalKey">Is a global key</param>
    /// <param name="cancellationToken">Cancellation Token</param>
    /// <returns>How many keys were deleted</returns>
    Task<long> DeleteByKeys(string[] keys, bool isGlobalKey, CancellationToken cancellationToken = default);

    /// <summary>
    /// Gets a response cache
    /// </summary>
    /// <param name="key">The key to get</param>
    /// <param name="cancellationToken">Cancellation Token</param>
    /// <returns>A response</returns>
    Task<ICacheableResponse?> GetRequestResponseAsync(string key, CancellationToken cancellationToken = default);

    /// <summary>
    /// Sets a cacheable dto to the database for a set length of time.
    /// </summary>
    /// <param name="key">Key of the dto</param>
    /// <param name="response">The request response to cache</param>
    /// <param name="timeToLive">The length of time set to the dto before being flushed from the cache</param>
    /// <param name="replaceIfExists">Whether to flush the entity if it exists</param>
    /// <param name="cancellationToken">Cancellation Token</param>
    /// <returns>Whether the response was cached successfully</returns>
    Task<bool> SetRequestResponseAsync(string key, ICacheableResponse response, TimeSpan? timeToLive, bool replaceIfExists, CancellationToken cancellationToken = default);

    /// <summary>
    /// Gets the hashset
    /// </summary>
    /// <param name="key">The key associated with the hashset</param>
    /// <param name="timeToLive">The length of time set to the dto before being flushed from the cache</param>
    /// <returns>The hashset</returns>
    IDictionary<string, string> GetHashset(string key, TimeSpan? timeToLive);

    /// <summary>
    /// Gets the list
    /// </summary>
    /// <param name="key">The key associated with the hashset</param>
    /// <param name="timeToLive">The length of time set to the dto before being flushed from the cache</param>
    /// <returns>The hashset</returns>
    IList<string> GetList(string key, TimeSpan? timeToLive);

    /// <summary>
    /// Returns the value of the string
    /// </summary>
    /// <param name="key">The key associated with the string</param>
    /// <param name="timeToLive">The length of time set to the dto before being flushed from the cache</param>
    /// <returns>The string</returns>
    ICacheString GetString(string key, TimeSpan? timeToLive);

    /// <summary>
    /// Returns the value of the global string
    /// </summary>
    /// <param name="key">The key associated with the global string</param>
    /// <param name="timeToLive">The length of time set to the dto before being flushed from the cache</param>
    /// <returns></returns>
    ICacheString GetGlobalString(string key, TimeSpan? timeToLive);

    /// <summary>
    /// Returns whether a key exists
    /// </summary>
    /// <param name="key">The key</param>
    /// <param name="isGlobalKey">Whether the key is a global key</param>
    /// <param name="cancellationToken">The cancellation token</param>
    /// <returns>Whether the key exists</returns>
    Task<bool> IsExistAsync(string key, bool isGlobalKey, CancellationToken cancellationToken = default);
}
