/*
 * Builds Redis key paths: global keys pass through unchanged, and other keys get RootKey
 * prepended, so "a:" and "b" give "a:b".
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Databases.Redis;

public abstract class RedisControlEntity
{
    public abstract string RootKey { get; }

    protected virtual Task<string> GetPath(string key, bool isGlobal)
    {
        if (isGlobal)
        {
            return Task.FromResult(key);
        }
        return Task.FromResult(RootKey + key);
    }
}
