/*
 * After a save, checks whether any saved entity is an ApiToken whose change type is not Unchanged,
 * and if so clears the cached ApiTokenQueryItem list and removes the in-memory entry. Both use the
 * same key, "apiTokens", so a token edit invalidates both stores together. Saves that touch no
 * token leave both caches as they are. Either way the handler returns a new, empty EventResult.
 */
using Microsoft.Extensions.Caching.Memory;
using Weltetor.Wildcat.Domain.Abstractions.Events.DatabaseEvents;
using Weltetor.Wildcat.Domain.Abstractions.Models.ApiTokens;
using Weltetor.Wildcat.Domain.Abstractions.Models.ApiTokens.Queries;
using Weltetor.Wildcat.Domain.Abstractions.Services.Cache.CacheDatabase;

namespace Weltetor.Wildcat.Domain.Abstractions.Events.DatabaseEventHandlers.ApiTokens;

public class AfterSaveApiTokenCacheEventHandler : IAfterSaveChangesEvent
{
    private readonly ICacheDatabase _cacheDatabase;
    private readonly IMemoryCache _memoryCache;

    public AfterSaveApiTokenCacheEventHandler(ICacheDatabase cacheDatabase, IMemoryCache memoryCache)
    {
        _cacheDatabase = cacheDatabase;
        _memoryCache = memoryCache;
    }

    public async Task<EventResult> HandleAsync(IReadOnlyCollection<IEntityChange> affectedEntities, CancellationToken cancellationToken)
    {
        if (affectedEntities.Any(i => i.Entity is ApiToken && i.Type != ChangeType.Unchanged))
        {
            var cacheDtoList = await _cacheDatabase.DtoListAsync<ApiTokenQueryItem>(
                "apiTokens",
                TimeSpan.FromHours(24),
                cancellationToken);

            await cacheDtoList.ClearAsync(cancellationToken);
            _memoryCache.Remove("apiTokens");
        }

        return new EventResult();
    }
}
