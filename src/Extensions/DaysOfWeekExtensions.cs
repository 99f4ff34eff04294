/*
 * Provides arithmetic and queries on the DayOfWeekTypes flag enum: stepping a single day forward
 * or back, mapping System.DayOfWeek into it, counting set bits, and testing whether a UTC instant
 * falls on a selected day in a given time zone. IsOneFlagSet, built on CountSetFlags, guards the
 * three stepping methods. Multi-day combinations are therefore returned unchanged or rejected
 * rather than shifted.
 */
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Weltetor.Wildcat.Domain.Abstractions.Extensions;

public static class DaysOfWeekExtensions
{
    /// <summary>
    /// Moves a single day by a signed number of days around a seven-item ring. All comes back
    /// unchanged, and any other combination or a value above Sunday throws NotImplementedException.
    /// </summary>
    public static DayOfWeekTypes AddDays(this DayOfWeekTypes dayOfWeek, int days)
    {
        if (dayOfWeek == DayOfWeekTypes.All)
            return dayOfWeek;

        if (dayOfWeek > DayOfWeekTypes.Sunday || !dayOfWeek.IsOneFlagSet())
            throw new NotImplementedException();

        // The ring starts at Saturday, but only relative positions matter because the index is
        // wrapped in both directions.
        List<DayOfWeekTypes> daysOfWeek = [
            DayOfWeekTypes.Saturday,
            DayOfWeekTypes.Sunday,
            DayOfWeekTypes.Monday,
            DayOfWeekTypes.Tuesday,
            DayOfWeekTypes.Wednesday,
            DayOfWeekTypes.Thursday,
            DayOfWeekTypes.Friday
        ];

        var index = daysOfWeek.IndexOf(dayOfWeek);
        // The C# remainder keeps the sign of the dividend, so negative sums get Count added.
        // Saturday (index 0) with -1 gives 7 + (-1) = 6, which is Friday. Monday (index 2) with +3
        // gives 5, which is Thursday.
        var newIndex = (index + days) < 0 ? daysOfWeek.Count + ((index + days) % daysOfWeek.Count) : (index + days) % daysOfWeek.Count;

        // The extra modulo handles negative multiples of seven, where 7 + 0 = 7 would otherwise be
        // out of range.
        return daysOfWeek[newIndex % daysOfWeek.Count];
    }

    public static DayOfWeekTypes ToPreviousDay(this DayOfWeekTypes dayOfWeek)
    {
        if (!dayOfWeek.IsOneFlagSet())
            return dayOfWeek;

        return dayOfWeek switch
        {
            DayOfWeekTypes.Monday => DayOfWeekTypes.Sunday,
            DayOfWeekTypes.Tuesday => DayOfWeekTypes.Monday,
            DayOfWeekTypes.Wednesday => DayOfWeekTypes.Tuesday,
            DayOfWeekTypes.Thursday => DayOfWeekTypes.Wednesday,
            DayOfWeekTypes.Friday => DayOfWeekTypes.Thursday,
            DayOfWeekTypes.Saturday => DayOfWeekTypes.Friday,
            DayOfWeekTypes.Sunday => DayOfWeekTypes.Saturday,
            _ => dayOfWeek
        };
    }

    public static DayOfWeekTypes ToNextDay(this DayOfWeekTypes dayOfWeek)
    {
        if (!dayOfWeek.IsOneFlagSet())
            return dayOfWeek;

        // Relies on each following day's flag being double the current one, with Sunday wrapping
        // to Monday explicitly.
        return dayOfWeek == DayOfWeekTypes.Sunday ? DayOfWeekTypes.Monday : (DayOfWeekTypes)((int)dayOfWeek * 2);
    }

    public static DayOfWeekTypes ToDayOfWeekTypes(this DayOfWeek dayOfWeek) =>
        dayOfWeek switch
        {
            DayOfWeek.Sunday => DayOfWeekTypes.Sunday,
            DayOfWeek.Monday => DayOfWeekTypes.Monday,
            DayOfWeek.Tuesday => DayOfWeekTypes.Tuesday,
            DayOfWeek.Wednesday => DayOfWeekTypes.Wednesday,
            DayOfWeek.Thursday => DayOfWeekTypes.Thursday,
            DayOfWeek.Friday => DayOfWeekTypes.Friday,
            DayOfWeek.Saturday => DayOfWeekTypes.Saturday,
            _ => throw new ArgumentOutOfRangeException(nameof(dayOfWeek), dayOfWeek, null)
        };

    public static bool IsOneFlagSet(this DayOfWeekTypes value)
    {
        return value.CountSetFlags() == 1;
    }

    public static bool IsAnySet(this DayOfWeekTypes value, DayOfWeekTypes flag)
    {
        return (value & flag) != 0;
    }

    public static int CountSetFlags(this DayOfWeekTypes value)
    {
        // Bits outside All are dropped before counting, so undefined bits never count as days.
        value &= DayOfWeekTypes.All;

        var bits = 128;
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

    public static bool Contains(this DayOfWeekTypes dayOfWeek, DateTime dateTime, string timeZoneId)
    {
        var localTime = dateTime.ConvertFromUtc(timeZoneId);
        var localDayOfWeek = localTime.DayOfWeek.ToDayOfWeekTypes();

        // The conversion to local time comes first because the UTC date can fall on a different
        // weekday.
        return dayOfWeek.HasFlag(localDayOfWeek);
    }
}
