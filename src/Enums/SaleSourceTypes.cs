/*
 * Sale sources, numbered implicitly: Static 0, Dynamic 1.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum SaleSourceTypes
{
    Static,
    Dynamic
}
