using System;

namespace Weltetor.Wildcat.Domain.Abstractions.Services.Cache;

/// <summary>
/// Service that aids with cache types
/// </summary>
public interface ICacheTypeService
{
    /// <summary>
    /// Gets all the types that need non-model cache tables
    /// </summary>
    /// <returns>The parent and types</returns>
    (Type Parent, Type Type)[] GetAttachedEntityTypes();

    /// <summary>
    /// Gets all the types that need cache key tables
    /// </summary>
    /// <returns>The parent and types</returns>
    (Type Parent, Type Type)[] GetCacheKeyAttachedEntityTypes();
}
