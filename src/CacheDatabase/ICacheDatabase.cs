using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Weltetor.Wildcat.Domain.Abstractions.CacheDatabase
{
    /// <summary>
    /// Creates a wrapper dictionary for cache database using hash sets or key value pairs
    /// </summary>
    public interface ICacheDatabase : IDisposable
    {
        /// <summary>
        /// The caller passes the version it expects. T must be an IVersionableDto so the stored
        /// object has a version to compare against. The result is nullable, so callers must handle
        /// a missing or rejected value.
        /// </summary>
        Task<T?> GetDtoAsync<T>(string key, Version validateVersion, CancellationToken cancellationToken = default) where T : IVersionableDto;

        /// <summary>
        /// This has the same contract as GetDtoAsync but reads from the shared container, not the
        /// tenant-scoped one. The same key string can refer to different entries in the two.
        /// </summary>
        Task<T?> GetGlobalDtoAsync<T>(string key, Version validateVersion, CancellationToken cancellationToken = default) where T : IVersionableDto;

        /// <summary>
        /// replaceIfExists decides whether an existing entry may be overwritten. The bool result
        /// tells the caller whether the write took effect. timeToLive is nullable, so a caller may
        /// omit an expiry.
        /// </summary>
        Task<bool> SetDtoAsync<T>(string key, T dto, TimeSpan? timeToLive, bool replaceIfExists, CancellationToken cancellationToken = default) where T : IVersionableDto;

        /// <summary>
        /// This is the global counterpart of SetDtoAsync. Keys written here are read back with
        /// GetGlobalDtoAsync, not GetDtoAsync.
        /// </summary>
        Task<bool> SetGlobalDtoAsync<T>(string key, T dto, TimeSpan? timeToLive, bool replaceIfExists, CancellationToken cancellationToken = default) where T : IVersionableDto;

        /// <summary>
        /// List items only need to be IDto, not IVersionableDto, so list contents carry no version
        /// check like single DTOs do.
        /// </summary>
        Task<ICacheList<T>> DtoListGlobalAsync<T>(string key, TimeSpan? timeToLive, CancellationToken cancellationToken = default) where T : IDto;

        /// <summary>
        /// This is the tenant-scoped counterpart of DtoListGlobalAsync. It uses the same contract
        /// but a separate container.
        /// </summary>
        Task<ICacheList<T>> DtoListAsync<T>(string key, TimeSpan? timeToLive, CancellationToken cancellationToken = default) where T : IDto;

        /// <summary>
        /// The returned hash set is bound to this key. Its fields are read back as strings whatever
        /// object type was written.
        /// </summary>
        Task<ICacheHashSet> HashSetAsync(string key, TimeSpan? timeToLive, CancellationToken cancellationToken = default);

        /// <summary>
        /// This is the global counterpart of HashSetAsync, with the same field and string rules.
        /// </summary>
        Task<ICacheHashSet> HashSetGlobalAsync(string key, TimeSpan? timeToLive, CancellationToken cancellationToken = default);

        /// <summary>
        /// Generic function will return time to live time correctly regardless of the key type
        /// </summary>
        /// <param name="key"></param>
        /// <param name="isGlobalKey">Indicates whether the key stores value in shared container or not</param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        Task<IKeyMetadata> GetKeyMetadataAsync(string key, bool isGlobalKey, CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// Provides hash set functions similar to hash, cache hash sets only allows Simple data types
    /// </summary>
    public interface ICacheHashSet : IAsyncEnumerable<System.Collections.Generic.KeyValuePair<string, string>>
    {
        /// <summary>
        /// The value comes back as a string regardless of the object passed to SetAsync, so callers
        /// parse it themselves. The result is nullable.
        /// </summary>
        Task<string?> GetAsync(string key, CancellationToken cancellationToken = default);

        /// <summary>
        /// The data is typed as object, but per the interface summary only simple data types are
        /// meant to be stored.
        /// </summary>
        Task SetAsync(string key, object data, CancellationToken cancellationToken = default);

        /// <summary>
        /// Adds the items to seperate hash fields, where hash field key = keypair key, and hash field value = keypair value
        /// </summary>
        /// <param name="items"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        Task<int> AddAsync(System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<string, object>> items, CancellationToken cancellationToken = default);

        /// <summary>
        /// The count is a long, not an int, so very large hashes fit.
        /// </summary>
        Task<long> GetLengthAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// Every value is returned as a string, matching GetAsync.
        /// </summary>
        Task<System.Collections.Generic.IReadOnlyDictionary<string, string>> GetAllAsync(CancellationToken cancellationToken = default);

        Task ClearAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// Increments hash field by step, if field value exists, if no value exists, use step as the value
        /// </summary>
        /// <param name="key"></param>
        /// <param name="step"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        Task<long> IncrementAsync(string key, long step = 1, CancellationToken cancellationToken = default);

        /// <summary>
        /// This mirrors IncrementAsync. step defaults to 1, and the returned long is the field
        /// value reported back to the caller.
        /// </summary>
        Task<long> DecrementAsync(string key, long step = 1, CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// Provides list operations
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface ICacheList<T> : IAsyncEnumerable<T> where T : IDto
    {
        /// <summary>
        /// Adds item to the tail of the list
        /// </summary>
        /// <param name="item"></param>
        /// <param name="cancellationToken"></param>
        Task<long> EnqueueAsync(T item, CancellationToken cancellationToken = default);

        /// <summary>
        /// Removes item from the head of the list
        /// </summary>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        Task<T?> DequeueAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// Adds item to to the head of the list
        /// </summary>
        /// <param name="item"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        Task<long> PushAsync(T item, CancellationToken cancellationToken = default);

        /// <summary>
        /// Removes item from the head of the list
        /// </summary>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        Task<T?> PopAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// Adds items to the tail of the list
        /// </summary>
        /// <param name="item"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        Task<long> AddAsync(IEnumerable<T> item, CancellationToken cancellationToken = default);

        /// <summary>
        /// Sets a element at a specific location on the list
        /// </summary>
        /// <param name="dto"></param>
        /// <param name="cancellationToken"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        Task<bool> SetAsync(T dto, int index, CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets item at index
        /// </summary>
        /// <param name="index"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        Task<T?> GetAsync(int index, CancellationToken cancellationToken = default);

        /// <summary>
        /// Deletes all items at index 
        /// </summary>
        /// <param name="index"></param>
        /// <param name="cancellationToken"></param>
        Task<T?> DeleteAsync(int index, CancellationToken cancellationToken = default);

        /// <summary>
        /// Deleys the entire list
        /// </summary>
        /// <param name="cancellationToken"></param>
        Task ClearAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// Length of Tthe list
        /// </summary>
        /// <param name="cancellationToken"></param>
        Task<long> GetLengthAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets all items on the list
        /// </summary>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        Task<IReadOnlyList<T>> GetAllAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// Remove the End of the list so that the total length of hte list is exactly length
        /// </summary>
        /// <param name="length">Total length of the list</param>
        /// <param name="cancellationToken"></param>
        Task TrimEndAsync(long length, CancellationToken cancellationToken = default);

        /// <summary>
        /// Remove the Start of the list so that the total length of hte list is exactly length
        /// </summary>
        /// <param name="length">Total length of the list</param>
        /// <param name="cancellationToken"></param>
        Task TrimStartAsync(long length, CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets the items between start and end
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        Task<IReadOnlyList<T>> GetSpanAsync(long start, long end, CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// A handle to one key, returned by GetKeyMetadataAsync. It lets callers inspect or change the
    /// key without knowing whether it holds a DTO, list or hash.
    /// </summary>
    public interface IKeyMetadata
    {
        string Name { get; }
        /// <summary>
        /// Name and FullName are separate members, so the stored key may differ from the name the
        /// caller used.
        /// </summary>
        string FullName { get; }

        /// <summary>
        /// None is a distinct value from Other, so a missing key can be told apart from an
        /// unrecognised type.
        /// </summary>
        Task<CacheKeyTypes> GetTypeAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// The result is nullable, so a key may have no expiry time.
        /// </summary>
        Task<DateTime?> GetExpiryTimeAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// The parameter is nullable, so a caller can pass no time span at all.
        /// </summary>
        Task SetExpireTimeAsync(TimeSpan? timeSpan, CancellationToken cancellationToken = default);

        Task DeleteASync(CancellationToken cancellationToken = default);
    }
}
