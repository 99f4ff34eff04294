/*
 * Extension helpers for DateTime: testing a date against a weekday flag set, converting to and
 * from a named time zone through TimeZoneConverter, picking the latest or earliest of several
 * optional values, and relabelling Kind as UTC. The methods share no state, and the time zone
 * helpers resolve the zone id again on every call.
 */
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using TimeZoneConverter;

namespace Weltetor.Wildcat.Domain.Abstractions.Extensions;

public static class DateTimeExtensions
{
    /// <summary>
    /// Determines whether this instance of <see cref="DateTime"/> falls on the day defined in <see cref="DayOfWeekTypes"/>
    /// </summary>
    /// <param name="time">This instance of <see cref="DateTime"/></param>
    /// <param name="dayOfWeek">The <see cref="DayOfWeekTypes"/> to test against</param>
    /// <returns>True if the <see cref="DateTime"/> falls on the day of week</returns>
    public static bool HasDayOfWeekType(this DateTime time, DayOfWeekTypes dayOfWeek)
    {
        // Each branch ORs the date's weekday bit into dayOfWeek and checks that nothing changed,
        // meaning the bit was already set. Example: with dayOfWeek = Monday | Friday, a Friday
        // gives (Monday | Friday | Friday) == (Monday | Friday), so the result is true; a Tuesday
        // adds a new bit, so the result is false.
        return time.DayOfWeek switch
               {
                   DayOfWeek.Friday => ((dayOfWeek | DayOfWeekTypes.Friday) == dayOfWeek),
                   DayOfWeek.Monday => ((dayOfWeek | DayOfWeekTypes.Monday) == dayOfWeek),
                   DayOfWeek.Saturday => ((dayOfWeek | DayOfWeekTypes.Saturday) == dayOfWeek),
                   DayOfWeek.Sunday => ((dayOfWeek | DayOfWeekTypes.Sunday) == dayOfWeek),
                   DayOfWeek.Thursday => ((dayOfWeek | DayOfWeekTypes.Thursday) == dayOfWeek),
                   DayOfWeek.Tuesday => ((dayOfWeek | DayOfWeekTypes.Tuesday) == dayOfWeek),
                   DayOfWeek.Wednesday => ((dayOfWeek | DayOfWeekTypes.Wednesday) == dayOfWeek),
                   _ => false
               };
    }
    
    public static DateTime ConvertFromUtc(this DateTime dateTime, string timeZoneId)
    {
        // TZConvert accepts both IANA and Windows zone ids and throws when the id is unknown.
        var targetTimeZone = TZConvert.GetTimeZoneInfo(timeZoneId);
        return TimeZoneInfo.ConvertTimeFromUtc(dateTime, targetTimeZone);
    }

    public static DateTime ConvertToUtc(this DateTime dateTime, string timeZoneId)
    {
        var sourceTimeZone = TZConvert.GetTimeZoneInfo(timeZoneId);
        // dateTime is read as wall-clock time in the given zone, and a time skipped by a
        // daylight-saving jump makes TimeZoneInfo throw.
        return TimeZoneInfo.ConvertTimeToUtc(dateTime, sourceTimeZone);
    }
    
    public static TimeSpan GetOffset(this DateTime dateTime, string timeZoneId)
    {
        var timeZone = TZConvert.GetTimeZoneInfo(timeZoneId);
        return timeZone.GetUtcOffset(dateTime);
    }
    
    public static DateTime Max(this DateTime dateTime, params DateTime?[] dateTimes)
    {
        var maxDateTime = dateTime;

        foreach (var val in dateTimes)
        {
            // Null entries are skipped, and an empty array returns dateTime unchanged; the
            // comparison uses ticks only, so Kind is ignored.
            if (val.HasValue && (val.Value > maxDateTime))
            {
                maxDateTime = val.Value;
            }
        }

        return maxDateTime;
    }
    
    public static DateTime MaxCoalesceUtcNow(this DateTime? dateTime, params DateTime?[] dateTimes)
    {
        DateTime? maxDateTime = dateTime;

        foreach (var val in dateTimes)
        {
            // A null start takes the first value that has one.
            if (val.HasValue && (maxDateTime == null || val.Value > maxDateTime))
            {
                maxDateTime = val.Value;
            }
        }

        // MinValue and MaxValue count as missing, like null. Example: with a null start and values
        // [null, MinValue], the loop leaves MinValue, so UtcNow is returned.
        if (maxDateTime == null || maxDateTime == DateTime.MinValue || maxDateTime == DateTime.MaxValue)
        {
            maxDateTime = DateTime.UtcNow;
        }

        return maxDateTime.Value;
    }

    public static DateTime MaxCoalesceUtcNow(this DateTime dateTime, params DateTime?[] dateTimes)
    {
        var maxDateTime = dateTime;

        foreach (var val in dateTimes)
        {
            if (val.HasValue && val.Value > maxDateTime)
            {
                maxDateTime = val.Value;
            }
        }

        // This is the same sentinel rule as the nullable overload, but the start is never null, so
        // only MinValue or MaxValue triggers UtcNow.
        if (maxDateTime == DateTime.MinValue || maxDateTime == DateTime.MaxValue)
        {
            maxDateTime = DateTime.UtcNow;
        }

        return maxDateTime;
    }

    public static DateTime Min(this DateTime dateTime, params DateTime?[] dateTimes)
    {
        var minDateTime = dateTime;

        foreach (var val in dateTimes)
        {
            // This mirrors Max: null entries are skipped, and when no value is smaller the start
            // is returned.
            if (val.HasValue && (val.Value < minDateTime))
            {
                minDateTime = val.Value;
            }
        }

        return minDateTime;
    }

    public static DateTime ConvertKindToUTC(this DateTime dateTime)
    {
        // SpecifyKind only relabels Kind and leaves the ticks unchanged, so a local clock value is
        // not shifted to UTC.
        return DateTime.SpecifyKind(dateTime, DateTimeKind.Utc);
    }

    public static DateTime? ConvertKindToUTC(this DateTime? dateTime)
    {
        if (dateTime == null)
            return null;

        return ConvertKindToUTC(dateTime.Value);
    }
}
