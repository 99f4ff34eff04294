namespace Weltetor.Wildcat.Domain.Abstractions.Dtos;

/// <summary>
/// Marks a data transfer object.
/// </summary>
public interface IDto
{
}
