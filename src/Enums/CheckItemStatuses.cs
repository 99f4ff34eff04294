/*
 * Item status flags; Forwarded | Ticketed is 3, and None (0) means no flag is set.
 */
using System;

namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

[Flags]
public enum CheckItemStatuses
{
    None = 0,
    Forwarded = 1 << 0,
    Ticketed = 1 << 1,
    Preview = 1 << 2,
    Locked = 1 << 3,
    Stopped = 1 << 4,
    Incomplete = 1 << 5
}
