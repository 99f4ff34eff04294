/*
 * Tests AfterSaveApiTokenCacheEventHandler, which receives the entity changes of a save. When an
 * ApiToken is among the updated entities, it opens the "apiTokens" list in the cache database with
 * a one-day time to live, clears that list, and evicts the same key from the memory cache. It then
 * reports that no further unit-of-work save is needed. Unchanged tokens and changes to other
 * entity types leave both caches alone. The test doubles log every call as text into one list, so
 * the order of calls can be asserted.
 */
using Microsoft.Extensions.Caching.Memory;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Events.DatabaseEventHandlers.ApiTokens;
using Weltetor.Wildcat.Domain.Abstractions.Events.DatabaseEvents;
using Weltetor.Wildcat.Domain.Abstractions.Models;
using Weltetor.Wildcat.Domain.Abstractions.Models.ApiTokens;
using Weltetor.Wildcat.Domain.Abstractions.Models.ApiTokens.Queries;
using Weltetor.Wildcat.Domain.Abstractions.Services.Cache.CacheDatabase;
using Weltetor.Wildcat.Domain.Abstractions.Services.Cache.ResponseCache;

namespace Weltetor.Wildcat.Domain.Abstractions.Tests.Services;

public class M5CacheEvictionOnSaveTests
{
    /// <summary>
    /// An entity that is not an ApiToken, used to show that updates to other types are ignored.
    /// </summary>
    private class EmptyEntity : Entity;

    /// <summary>
    /// Pairs an entity with its change type, the shape the handler reads from a save.
    /// </summary>
    private record Change(IEntity Entity, ChangeType Type) : IEntityChange;

    // Records the calls the handler makes; every other member is unused.
    private class CacheDatabase : ICacheDatabase
    {
        /// <summary>
        /// Shared with every CacheList this returns, so list calls land in the same ordered log.
        /// </summary>
        public List<string> Calls = [];

        /// <summary>
        /// Logs the item type, key and time to live. TimeSpan's default format prints one day as
        /// "1.00:00:00", which the test matches.
        /// </summary>
        public Task<ICacheList<T>> DtoListAsync<T>(string key, TimeSpan? timeToLive, CancellationToken cancellationToken = default) where T : IDto
        {
            Calls.Add($"DtoListAsync<{typeof(T).Name}>({key},{timeToLive})");
            return Task.FromResult<ICacheList<T>>(new CacheList<T>(Calls));
        }

        /// <summary>
        /// These members throw, so an unexpected call from the handler fails the test.
        /// </summary>
        public Task<T> GetDtoAsync<T>(string key, Version version, CancellationToken ct) where T : ICacheableDto => throw new NotSupportedException();
        public Task<T> GetGlobalDtoAsync<T>(string key, Version version, CancellationToken ct) where T : ICacheableDto => throw new NotSupportedException();
        public Task<bool> SetDtoAsync<T>(string key, T dto, TimeSpan? ttl, bool replace, CancellationToken ct) where T : ICacheableDto => throw new NotSupportedException();
        public Task<bool> SetGlobalDtoAsync<T>(string key, T dto, TimeSpan? ttl, bool replace, CancellationToken ct) where T : ICacheableDto => throw new NotSupportedException();
        public Task<bool> LockDtoAsync<T>(string key, T dto, TimeSpan ttl, CancellationToken ct) where T : ICacheableDto => throw new NotSupportedException();
        public Task<ICacheList<T>> DtoListGlobalAsync<T>(string key, TimeSpan? ttl, CancellationToken ct) where T : IDto => throw new NotSupportedException();
        public Task<ICacheHashSet> HashSetAsync(string key, TimeSpan? ttl, CancellationToken ct) => throw new NotSupportedException();
        public Task<ICacheHashSet> HashSetGlobalAsync(string key, TimeSpan? ttl, CancellationToken ct) => throw new NotSupportedException();
        public Task<IKeyMetadata> GetKeyMetadataAsync(string key, bool global, CancellationToken ct) => throw new NotSupportedException();
        public Task<long> DeleteByPattern(string pattern, bool global, CancellationToken ct) => throw new NotSupportedException();
        public Task<int> DeleteByPrefix(string prefix, bool global, CancellationToken ct) => throw new NotSupportedException();
        public Task<bool> DeleteByKey(string key, bool global, CancellationToken ct) => throw new NotSupportedException();
        public Task<long> DeleteByKeys(string[] keys, bool global, CancellationToken ct) => throw new NotSupportedException();
        public Task<ICacheableResponse> GetRequestResponseAsync(string key, CancellationToken ct) => throw new NotSupportedException();
        public Task<bool> SetRequestResponseAsync(string key, ICacheableResponse response, TimeSpan? ttl, bool replace, CancellationToken ct) => throw new NotSupportedException();
        public IDictionary<string, string> GetHashset(string key, TimeSpan? ttl) => throw new NotSupportedException();
        public IList<string> GetList(string key, TimeSpan? ttl) => throw new NotSupportedException();
        public ICacheString GetString(string key, TimeSpan? ttl) => throw new NotSupportedException();
        public ICacheString GetGlobalString(string key, TimeSpan? ttl) => throw new NotSupportedException();
        public Task<bool> IsExistAsync(string key, bool global, CancellationToken ct) => throw new NotSupportedException();
    }

    /// <summary>
    /// Writes into its database's log, so ClearAsync shows up right after the DtoListAsync that
    /// produced the list.
    /// </summary>
    private class CacheList<T>(List<string> calls) : ICacheList<T> where T : IDto
    {
        public Task ClearAsync(CancellationToken cancellationToken = default)
        {
            calls.Add("ClearAsync");
            return Task.CompletedTask;
        }

        /// <summary>
        /// These list operations throw, so the handler may only clear the list.
        /// </summary>
        public Task<long> EnqueueAsync(T item, CancellationToken ct) => throw new NotSupportedException();
        public Task<T> DequeueAsync(CancellationToken ct) => throw new NotSupportedException();
        public Task<long> PushAsync(T item, CancellationToken ct) => throw new NotSupportedException();
        public Task<T> PopAsync(CancellationToken ct) => throw new NotSupportedException();
        public Task<long> AddAsync(IEnumerable<T> item, CancellationToken ct) => throw new NotSupportedException();
        public Task<bool> SetAsync(T dto, int index, CancellationToken ct) => throw new NotSupportedException();
        public Task<T> GetAsync(int index, CancellationToken ct) => throw new NotSupportedException();
        public Task<T> DeleteAsync(int index, CancellationToken ct) => throw new NotSupportedException();
        public Task<long> GetLengthAsync(CancellationToken ct) => throw new NotSupportedException();
        public Task<IReadOnlyList<T>> GetAllAsync(CancellationToken ct) => throw new NotSupportedException();
        public Task TrimEndAsync(long length, CancellationToken ct) => throw new NotSupportedException();
        public Task TrimStartAsync(long length, CancellationToken ct) => throw new NotSupportedException();
        public Task<IReadOnlyList<T>> GetSpanAsync(long start, long end, CancellationToken ct) => throw new NotSupportedException();
        public IAsyncEnumerator<T> GetAsyncEnumerator(CancellationToken ct) => throw new NotSupportedException();
    }

    [Fact]
    public async Task ApiTokenChangeClearsTheCachedTokenLists()
    {
        var cacheDatabase = new CacheDatabase();
        var memory = new MemoryCache(new MemoryCacheOptions());
        // Seeded so the test can see whether the handler evicts this key.
        memory.Set("apiTokens", "cached");
        var handler = new AfterSaveApiTokenCacheEventHandler(cacheDatabase, memory);
        var token = new ApiToken(Guid.NewGuid(), Guid.NewGuid(), null, "POS");

        // An unchanged token and an updated non-token entity must leave both caches untouched.
        await handler.HandleAsync([new Change(token, ChangeType.Unchanged), new Change(new EmptyEntity(), ChangeType.Update)], default);
        Assert.Empty(cacheDatabase.Calls);
        Assert.True(memory.TryGetValue("apiTokens", out _));

        // An updated token leads to exactly two logged calls, in order: open the list, then clear
        // it.
        var result = await handler.HandleAsync([new Change(token, ChangeType.Update)], default);
        Assert.Equal(["DtoListAsync<ApiTokenQueryItem>(apiTokens,1.00:00:00)", "ClearAsync"], cacheDatabase.Calls);
        // The memory cache entry under the same key is gone as well.
        Assert.False(memory.TryGetValue("apiTokens", out _));
        // The handler only evicts caches, so nothing needs saving afterwards.
        Assert.False(result.RequiresUnitOfWorkSaveChanges);
    }
}
