/*
 * Variant kinds 0 to 7; Standard is 0 and the default.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum VariantTypes
{
    Standard = 0,
    Glass = 1,
    Bottle = 2,
    Volume = 3,
    Weight= 4,
    TimeBased=5,
    TopUp=6,
    MultiProduct=7
}
