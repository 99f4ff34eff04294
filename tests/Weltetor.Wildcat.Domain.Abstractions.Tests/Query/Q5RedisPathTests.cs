/*
 * Tests that RedisControlEntity.GetPath puts a key under the entity's RootKey unless it is global.
 * With RootKey "tenant:42:", "menu" becomes "tenant:42:menu", while a global "settings" is
 * returned as is.
 */
using Weltetor.Wildcat.Domain.Abstractions.Databases.Redis;

namespace Weltetor.Wildcat.Domain.Abstractions.Tests.Query;

public class Q5RedisPathTests
{
    private sealed class TenantCache : RedisControlEntity
    {
        public override string RootKey => "tenant:42:";
        public Task<string> Path(string key, bool isGlobal) => GetPath(key, isGlobal);
    }

    [Theory]
    [InlineData("menu", false, "tenant:42:menu")]
    [InlineData("settings", true, "settings")]
    public async Task Path_is_under_the_root_key_unless_global(string key, bool isGlobal, string expected)
    {
        Assert.Equal(expected, await new TenantCache().Path(key, isGlobal));
    }
}
