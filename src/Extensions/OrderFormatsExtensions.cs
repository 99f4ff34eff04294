/*
 * Flag helpers for OrderFormats that mirror the day-of-week ones: counting bits within SystemAll,
 * testing for exactly one or any shared flag, and spotting the System value.
 */
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using System;

namespace Weltetor.Wildcat.Domain.Abstractions.Extensions;

public static class OrderFormatsExtensions
{
    public static bool IsOneFlagSet(this OrderFormats value)
    {
        return value.CountSetFlags() == 1;
    }

    public static bool IsSystemFlag(this OrderFormats value)
    {
        // Uses exact equality, so a combination that includes System alongside other flags is not
        // a system flag.
        return value == OrderFormats.System;
    }

    public static bool IsAnySet(this OrderFormats value, OrderFormats flag)
    {
        return (value & flag) != 0;
    }

    public static int CountSetFlags(this OrderFormats value)
    {
        // Mask value to exclude unknown bits
        value &= OrderFormats.SystemAll;

        var bits = 192;
        var count = 0;
        ulong mask = 0b_0000_0001;
        var number = Convert.ToUInt64(value);

        for (var i = 0; i < bits; i++)
        {
            if ((mask & number) != 0)
                count++;

            mask <<= 1;
        }

        return count;
    }
}
