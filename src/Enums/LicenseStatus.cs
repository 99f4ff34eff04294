/*
 * License status flags: Valid 1, Terminated 2, Extended 4, Expired 8, combinable bitwise.
 */
using System;

namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

[Flags]
public enum LicenseStatus
{
    Valid = 1 << 0,
    Terminated = 1 << 1,
    Extended = 1 << 2,
    Expired = 1 << 3
}
