using System;

namespace Weltetor.Wildcat.Domain.Abstractions.Services.Cache.ContextCache;

/// <summary>
/// Cache Object interface 
/// </summary>
/// <typeparam name="T">The cache object type</typeparam>
public interface ICacheObject<out T> : IBaseCacheObject
{
    /// <summary>
    /// The object that is cached
    /// </summary>
    T? Object { get; }
}
