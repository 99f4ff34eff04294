/*
 * Wraps a cached value; the one-argument constructor sets SlideoutOnInvalidate only when the value
 * is not IDisposable, and DisposeOnSlideout exposes a disposable value, else null.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Services.Cache.ContextCache;

public class CacheObject<T>(T cacheObject, bool slideoutOnInvalidate) : ICacheObject<T>
{
    public CacheObject(T cacheObject)
        : this(cacheObject, cacheObject is not IDisposable)
    { }

    public T Object { get; } = cacheObject;

    public bool SlideoutOnInvalidate { get; } = slideoutOnInvalidate;

    public IDisposable? DisposeOnSlideout => this.Object as IDisposable;
}
