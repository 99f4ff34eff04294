/*
 * Sales location kinds; None is 0 and the default.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum SalesLocationTypes
{
    None = 0,
    Table = 1,
    Pos = 2,
    Express = 3
}
