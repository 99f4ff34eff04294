/*
 * Untyped cache entry contract: whether it slides out on invalidation, and what to dispose.
 */
using System;

namespace Weltetor.Wildcat.Domain.Abstractions.Services.Cache
{
    public interface IBaseCacheObject
    {
        bool SlideoutOnInvalidate { get; }

        IDisposable DisposeOnSlideout { get; }
    }
}
