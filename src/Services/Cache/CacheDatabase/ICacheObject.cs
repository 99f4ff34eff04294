using System;

namespace Weltetor.Wildcat.Domain.Abstractions.Services.Cache.CacheDatabase;

/// <summary>
/// The type of a key in the cache db
/// </summary>
public enum CacheKeyTypes
{
    /// <summary>
    /// Key does not exist.
    /// </summary>
    None = -1,

    /// <summary>
    /// Other,
    /// </summary>
    Other,

    /// <summary>
    /// Simple primitive
    /// </summary>
    Primitive,

    /// <summary>
    /// List
    /// </summary>
    List,

    /// <summary>
    /// Hash
    /// </summary>
    Hash
}

/// <summary>
/// Represents a cache object
/// </summary>
/// <remarks>
/// ExpireTime is null by default and when persisted.
/// </remarks>
public interface ICacheObject
{
    /// <summary>
    /// The time at which the key will be expired.
    /// </summary>
    DateTime? ExpireTime { get; }

    /// <summary>
    /// Whether the key exists in the database
    /// </summary>
    bool Exists { get; }

    /// <summary>
    /// The type of the key.
    /// </summary>
    CacheKeyTypes KeyType { get; }

    /// <summary>
    /// Gets the data length of a key.
    /// </summary>
    /// <remarks>
    /// For dtos, it is the size of the string once serialised to a string. For hashset, lists, it is just the amount of items in the collection.
    /// </remarks>
    long Length { get; }
}
