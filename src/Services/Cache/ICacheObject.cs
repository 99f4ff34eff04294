/*
 * Typed cache entry contract that adds the cached value to the base flags.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Services.Cache
{
    public interface ICacheObject<T> : IBaseCacheObject
    {
        T Object { get; }
    }
}
