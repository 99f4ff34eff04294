/*
 * Order format flags. All is 159, leaving out System (32) and PreGenerated (64); SystemAll adds
 * System for 191, and no composite includes PreGenerated.
 */
using System;

namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

[Flags]
public enum OrderFormats
{
    None = 0,
    EatIn = 1 << 0,
    TakeAway = 1 << 1,
    TableOrder = 1 << 2,
    Delivery = 1 << 3,
    DriveThru= 1 << 4,
    System = 1 << 5,
    PreGenerated = 1 << 6,
    BoxPickup= 1 << 7,
    All= EatIn | TakeAway | TableOrder | Delivery | DriveThru | BoxPickup,
    SystemAll=All | System
}
