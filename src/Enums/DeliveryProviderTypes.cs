/*
 * Delivery provider kinds; None is 0 and the default.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum DeliveryProviderTypes
{
    None = 0,
    Outlet = 1,
    Wolt = 2
}
