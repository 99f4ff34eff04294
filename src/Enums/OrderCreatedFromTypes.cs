/*
 * Order origin: Checkout is 0 and the default, Check is 1.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum OrderCreatedFromTypes
{
    Checkout = 0,
    Check = 1
}
