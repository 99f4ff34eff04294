/*
 * Number id kinds; None is 0, then Physical 1 and Virtual 2.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum PaymentMethodTypeIdTypes
{
    None = 0,
    Physical = 1,
    Virtual = 2
}
