/*
 * App flags with composites: OrderApps is 3, CustomerFacing is 7 and All is 63, so All leaves out
 * the members at 1 << 6 and 1 << 7.
 */
using System;

namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

[Flags]
public enum ClientAppTypes
{
    None = 0,
    OrderApp = 1 << 0,
    OrderWeb = 1 << 1,
    Express = 1 << 2,
    Pos = 1 << 3,
    Cloud = 1 << 4,
    G2OrderManager = 1 << 5,
    External = 1 << 6,
    Deliverect = 1 << 7,
    
    OrderApps = OrderApp | OrderWeb,
    CustomerFacing = OrderApps | Express,
    All= CustomerFacing | Pos | Cloud | G2OrderManager
}
