/*
 * Kds (2) is marked Obsolete but keeps its number; the other Kds members take 5 to 7.
 */
using System;

namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum ClientTypes
{
    Pos = 0,
    OrderManager = 1,
    [Obsolete("Please use one of the other KDS enums")]
    Kds = 2,
    Waiter = 3,
    Express = 4,
    KdsMaster = 5,
    KdsKitchen = 6,
    KdsGuest = 7,
    VirtualPos = 8
}
