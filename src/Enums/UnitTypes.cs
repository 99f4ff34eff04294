/*
 * Unit kinds; Pieces is 0 and so the default.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum UnitTypes
{
    Pieces = 0,
    Weight = 1,
    Volume = 2,
    Time = 3
}
