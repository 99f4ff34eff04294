/*
 * Weekday flags. Workdays is 1+2+4+8+16 = 31, Weekend is 32+64 = 96 and All is 127, so
 * HasFlag(Workdays) is true only when all five days are set.
 */
using System;

namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

[Flags]
public enum DayOfWeekTypes
{
    None = 0,
    Monday = 1 << 0,
    Tuesday= 1 << 1,
    Wednesday = 1 << 2,
    Thursday = 1 << 3,
    Friday = 1 << 4,
    Saturday = 1 << 5,
    Sunday = 1 << 6,
    Workdays = Monday | Tuesday | Wednesday | Thursday | Friday,
    Weekend = Saturday | Sunday,
    All = Workdays | Weekend
};
