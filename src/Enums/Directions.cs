/*
 * Transfer directions, numbered implicitly: Unknown 0, Export 1, Import 2.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum Directions
{
    Unknown,
    Export,
    Import
}
