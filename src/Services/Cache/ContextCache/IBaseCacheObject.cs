using System;

namespace Weltetor.Wildcat.Domain.Abstractions.Services.Cache.ContextCache;

/// <summary>
/// BaseCacheObject
/// </summary>
public interface IBaseCacheObject
{
    /// <summary>
    /// Whether the item should be slid out if invalidated. Used for any timers, events.
    /// </summary>
    bool SlideoutOnInvalidate { get; }

    /// <summary>
    /// The disposer (for events). Warning: This is not attached to the memory cache with a callback directly.
    /// </summary>
    IDisposable? DisposeOnSlideout { get; }
}
