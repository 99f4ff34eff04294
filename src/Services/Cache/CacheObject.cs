/*
 * Wraps a value as a cache entry with its invalidation flag and exposes the value itself for
 * disposal when it implements IDisposable.
 */
using System;

namespace Weltetor.Wildcat.Domain.Abstractions.Services.Cache
{
    public class CacheObject<T> : ICacheObject<T>
    {
        /// <summary>
        /// Disposable values default to staying on invalidation, and all other values default to
        /// sliding out.
        /// </summary>
        public CacheObject(T cacheObject) : this(cacheObject, !(cacheObject is IDisposable))
        {
        }

        public CacheObject(T cacheObject, bool slideoutOnInvalidate)
        {
            Object = cacheObject;
            SlideoutOnInvalidate = slideoutOnInvalidate;
        }

        public T Object { get; }

        public bool SlideoutOnInvalidate { get; }

        public IDisposable DisposeOnSlideout
        {
            get => Object as IDisposable;
        }
    }
}
