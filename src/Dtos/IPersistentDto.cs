/*
 * Adds a Guid id and settable metadata to the cacheable, versionable DTO contracts.
 */
using System;

namespace Weltetor.Wildcat.Domain.Abstractions.Dtos
{
  public interface IPersistentDto : ICacheableDto, IVersionableDto, IDto
  {
    Guid Id { get; }

    IDtoMetadata DtoMetadata { get; set; }
  }
}
