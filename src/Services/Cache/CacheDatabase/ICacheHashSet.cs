using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;

namespace Weltetor.Wildcat.Domain.Abstractions.Services.Cache.CacheDatabase;

/// <summary>
/// The hashset cache
/// </summary>
public interface ICacheHashSet : IAsyncEnumerable<KeyValuePair<string, string>>
{
    /// <summary>
    /// Reads the cache item from the hashset as a string
    /// </summary>
    /// <param name="key">The key</param>
    /// <param name="cancellationToken">The cancellation token</param>
    /// <returns>The associated string</returns>
    Task<string?> GetAsync(string key, CancellationToken cancellationToken = default);

    /// <summary>
    /// Reads the cache item from the hashset as a guid and parses it
    /// </summary>
    /// <param name="key">The key</param>
    /// <param name="cancellationToken">The cancellation token</param>
    /// <returns>The associated guid</returns>
    Task<Guid> GetGuidAsync(string key, CancellationToken cancellationToken = default);

    /// <summary>
    /// Gets the cached object as a dto
    /// </summary>
    /// <typeparam name="T">The dto type</typeparam>
    /// <param name="key">The key to query</param>
    /// <param name="versionCheck">The version attached to the object</param>
    /// <param name="cancellationToken">The cancellation token</param>
    /// <returns>The dto (may be null)</returns>
    Task<T?> GetDtoAsync<T>(string key, Version? versionCheck = null, CancellationToken cancellationToken = default) where T : ICacheableDto;

    /// <summary>
    /// Gets a list of dtos from the cache object.
    /// </summary>
    /// <param name="key">The key</param>
    /// <param name="versionCheck">The version attached to the object</param>
    /// <param name="cancellationToken">The cancellation token</param>
    /// <typeparam name="T">The dto</typeparam>
    /// <returns>A list of DTOs</returns>
    Task<IEnumerable<T>> GetDtoListAsync<T>(string key, Version? versionCheck = null, CancellationToken cancellationToken = default) where T : ICacheableDto;

    /// <summary>
    /// Sets a value in the hashset
    /// </summary>
    /// <param name="key">The key</param>
    /// <param name="data">The data to set</param>
    /// <param name="replaceIfExists">Whether to flush the entity if it exists</param>
    /// <param name="cancellationToken">The cancellation token</param>
    /// <returns>The task</returns>
    Task SetAsync(string key, object data, bool replaceIfExists, CancellationToken cancellationToken = default);

    /// <summary>
    /// Sets a dto in the hashset
    /// </summary>
    /// <param name="key">The key</param>
    /// <param name="data">The data to set</param>
    /// <param name="cancellationToken">The cancellation token</param>
    /// <typeparam name="T">The dto</typeparam>
    /// <returns>The task</returns>
    Task SetDtoAsync<T>(string key, T data, CancellationToken cancellationToken = default) where T : ICacheableDto;

    /// <summary>
    /// Sets a dto in the hashset
    /// </summary>
    /// <param name="key">The key</param>
    /// <param name="data">The data to set</param>
    /// <param name="cancellationToken">The cancellation token</param>
    /// <typeparam name="T">The dto</typeparam>
    /// <returns>The task</returns>
    Task<int> SetDtoListAsync<T>(string key, IEnumerable<T> data, CancellationToken cancellationToken = default) where T : ICacheableDto;

    /// <summary>
    /// Generates and sets a guid
    /// </summary>
    /// <param name="key">The key</param>
    /// <param name="cancellationToken">The cancellation token</param>
    /// <returns>The generated guid</returns>
    Task<Guid> GenerateGuid(string key, CancellationToken cancellationToken = default);

    /// <summary>
    /// Deletes a guid for a key and generates a new one
    /// </summary>
    /// <param name="key">The key</param>
    /// <param name="cancellationToken">The cancellation token</param>
    /// <returns>The new GUID</returns>
    Task<Guid> RegenerateGuid(string key, CancellationToken cancellationToken = default);

    /// <summary>
    /// Adds a range of items to a hashset
    /// </summary>
    /// <param name="items">The items to add</param>
    /// <param name="cancellationToken">The cancellation token</param>
    /// <returns>The number of items added</returns>
    Task<int> AddAsync(IEnumerable<KeyValuePair<string, object>> items, CancellationToken cancellationToken = default);

    /// <summary>
    /// Gets the length of the cached hashet
    /// </summary>
    /// <param name="cancellationToken">The cancellation token</param>
    /// <returns>The number of items</returns>
    Task<long> GetLengthAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Gets all the hash items from the hashset
    /// </summary>
    /// <param name="cancellationToken">The cancellation token</param>
    /// <returns></returns>
    Task<IReadOnlyDictionary<string, string>> GetAllAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Clears a hashset
    /// </summary>
    /// <param name="cancellationToken">The cancellation token</param>
    /// <returns>The task</returns>
    Task ClearAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Removes an element in the hashset
    /// </summary>
    /// <param name="key">The key</param>
    /// <param name="cancellationToken">The cancellation token</param>
    /// <returns>The task</returns>
    Task RemoveAsync(string key, CancellationToken cancellationToken = default);

    /// <summary>
    /// Increments a number in the hashset
    /// </summary>
    /// <remarks>
    /// step is provided because some hashsets support non 1 steps.
    /// </remarks>
    /// <param name="key">The key</param>
    /// <param name="step">The amount to increment by</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    /// <returns>The new value</returns>
    Task<long> IncrementAsync(string key, long step = 1, CancellationToken cancellationToken = default);

    /// <summary>
    /// Decrements a number in the hashset
    /// </summary>
    /// <remarks>
    /// step is provided because some hashsets support non 1 steps.
    /// </remarks>
    /// <param name="key">The key</param>
    /// <param name="step">The amount to decrement by</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    /// <returns>The new value</returns>
    Task<long> DecrementAsync(string key, long step = 1, CancellationToken cancellationToken = default);

    /// <summary>
    /// Returns whether the hash field exists
    /// </summary>
    /// <param name="key">The key to check (ignores global keys)</param>
    /// <param name="cancellationToken">The cancellation token</param>
    /// <returns>True if the key exists, otherwise False</returns>
    Task<bool> IsExistAsync(string key, CancellationToken cancellationToken = default);
}
