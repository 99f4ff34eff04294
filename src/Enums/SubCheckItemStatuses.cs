/*
 * Distinct bit flags, combinable with bitwise OR into one status.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

[Flags]
public enum SubCheckItemStatuses
{
    /// <summary>
    /// Zero means no flag is set.
    /// </summary>
    None = 0,
    Forwarded = 1 << 0, // 1
    Ticketed = 1 << 1, // 2
    Incomplete = 1 << 2, // 4
    Locked = 1 << 3, // 8
}
