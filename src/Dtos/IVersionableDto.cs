/*
 * Default interface method that returns the highest database version declared on the implementing
 * runtime type.
 */
using System;
using Weltetor.Wildcat.Domain.Abstractions.Extensions;

namespace Weltetor.Wildcat.Domain.Abstractions.Dtos;

public interface IVersionableDto : IDto
{
    Version GetDtoVersion()
    {
        return GetType().GetHighestDatabaseVersion();
    }
}
