/*
 * Default interface methods that read the cache lifetime and per-database version from a database
 * attribute on the implementing runtime type.
 */
using System;
using Weltetor.Wildcat.Domain.Abstractions.Databases;
using Weltetor.Wildcat.Domain.Abstractions.Extensions;

namespace Weltetor.Wildcat.Domain.Abstractions.Dtos;

public interface ICacheableDto : IVersionableDto
{
    /// <summary>
    /// Uses the Redis attribute's time to live; a type with no Redis attribute gets TimeSpan.Zero.
    /// </summary>
    TimeSpan GetCacheTtl()
    {
        return GetType()
            .GetDatabaseAttributeByType(DatabaseType.Redis)?
            .GetTimeToLive() ?? TimeSpan.Zero;
    }

    /// <summary>
    /// Falls back to version 1.0 when the type has no attribute for the given database type.
    /// </summary>
    Version GetDtoVersion(DatabaseType databaseType)
    {
        return GetType()
                .GetDatabaseAttributeByType(databaseType)?
                .GetVersion() ?? new Version(1, 0);
    }
}
