/*
 * Tests that ApiTokenService loads the whole token list from the query once and answers each
 * lookup by access token from the cache, and that it loads again after the cache entry is removed.
 * It also checks that DefaultApiTokenService knows no token. The Query stub counts GetListAsync
 * calls so the tests can see how many loads happened. Its other lookups throw, so any call to them
 * fails the test.
 */
using Microsoft.Extensions.Caching.Memory;
using Weltetor.Wildcat.Domain.Abstractions.Models.ApiTokens;
using Weltetor.Wildcat.Domain.Abstractions.Models.ApiTokens.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Models.ApiTokens.Queries;
using Weltetor.Wildcat.Domain.Abstractions.Services.ApiTokens;

namespace Weltetor.Wildcat.Domain.Abstractions.Tests.Services;

#pragma warning disable CS0618 // IApiTokenQuery is obsolete but still what ApiTokenService takes
public class S2ApiTokenLookupTests
{
    private class Query(params ApiTokenQueryItem[] items) : IApiTokenQuery
    {
        /// <summary>
        /// The test reads this after several lookups: a value of 1 shows that only the first lookup
        /// reached the query.
        /// </summary>
        public int Runs;

        public Task<List<ApiTokenQueryItem>> GetListAsync(CancellationToken cancellationToken)
        {
            Runs++;
            return Task.FromResult(items.ToList());
        }

        public Task<ApiTokenDto> GetByIdAsync(Guid id, CancellationToken cancellationToken) => throw new NotSupportedException();
        public Task<ApiTokenDto> GetByAccessTokenAsync(Guid accessToken, CancellationToken cancellationToken) => throw new NotSupportedException();
    }

    /// <summary>
    /// Fresh ids and current timestamps fill the other fields; the assertions use only the name,
    /// the access token and the disabled flag.
    /// </summary>
    private static ApiTokenQueryItem Item(string name, Guid accessToken, bool isDisabled) =>
        new(Guid.NewGuid(), Guid.NewGuid(), null, DateTime.UtcNow, DateTime.UtcNow, null, name, accessToken, isDisabled);

    [Fact]
    public async Task TokensAreLoadedOnceAndReloadedAfterEviction()
    {
        Guid a = Guid.NewGuid(), b = Guid.NewGuid();
        var query = new Query(Item("a", a, false), Item("b", b, true));
        var cache = new MemoryCache(new MemoryCacheOptions());
        var service = new ApiTokenService(query, cache);

        Assert.Equal("a", (await service.GetApiTokenAsync(a, default)).Name);
        var tokenB = await service.GetApiTokenAsync(b, default);
        Assert.Equal("b", tokenB.Name);
        // A disabled token is still returned by the lookup, with its flag set, rather than treated
        // as unknown.
        Assert.True(tokenB.IsDisabled);
        // An unknown access token gives null without a second load, because Runs is still 1 on the
        // next line.
        Assert.Null(await service.GetApiTokenAsync(Guid.NewGuid(), default));
        Assert.Equal(1, query.Runs);

        // Removing the "apiTokens" entry makes the next lookup call GetListAsync again, so Runs
        // goes from 1 to 2.
        cache.Remove("apiTokens");
        Assert.Equal(a, (await service.GetApiTokenAsync(a, default)).AccessToken);
        Assert.Equal(2, query.Runs);
    }

    [Fact]
    public async Task DefaultServiceKnowsNoToken()
    {
        var service = new DefaultApiTokenService();
        Assert.Null(await service.GetApiTokenAsync(Guid.NewGuid(), default));
        Assert.Empty(await service.InitializeAsync(default));
    }
}
