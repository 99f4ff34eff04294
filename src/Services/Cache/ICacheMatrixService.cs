using System;
using System.Collections.Generic;

namespace Weltetor.Wildcat.Domain.Abstractions.Services.Cache;

/// <summary>
/// Service to manage the cache matrix, which decides which child cache entities get flushed when one gets flushed
/// </summary>
public interface ICacheMatrixService
{
    /// <summary>
    /// The master cache matrix
    /// </summary>
    IReadOnlyDictionary<Type, HashSet<Type>> MasterCacheMatrix { get; }

    /// <summary>
    /// The cache matrix (all but the keys specific to the parent)
    /// </summary>
    IReadOnlyDictionary<Type, HashSet<Type>> CacheMatrix { get; }

    /// <summary>
    /// The key fetched based on the parent type (Multiple can exist for 1 parent in a one to many or many to one situation)
    /// </summary>
    IReadOnlyDictionary<Type, ICacheKeyFetcher[]> KeyFetcherMatrix { get; }
}
