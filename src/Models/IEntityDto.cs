/*
 * DTO for an entity that adds only its Guid id.
 */
using Weltetor.Wildcat.Domain.Abstractions.Dtos;

namespace Weltetor.Wildcat.Domain.Abstractions.Models;

public interface IEntityDto : IDto
{
    Guid Id { get; }
}
