/*
 * Outlet option flags 1 and 2, combinable; the empty set is 0 and has no name.
 */
using System;

namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

[Flags]
public enum OutletOptions
{
    SendSMSToAppUsers = 1 << 0,
    CustomersFetchTableOrders = 1 << 1
}
