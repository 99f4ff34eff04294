/*
 * Object with an id that updates itself from any entity DTO.
 */
using Weltetor.Wildcat.Domain.Abstractions.Dtos;

namespace Weltetor.Wildcat.Domain.Abstractions.Models;

public interface IUpdateable
{
    Guid Id { get; }
    void Update(IEntityDto dto);
}
