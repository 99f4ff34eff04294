/*
 * Helpers that combine and measure dates and times of day; a null input mostly leads to the other
 * operand being returned unchanged. Times of day are reduced to whole hours, minutes and seconds,
 * so milliseconds are dropped throughout.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Extensions;

public static class TimeExtensions
{
    /// <summary>
    /// CalculateDateDifference uses these in place of a null start or a null end.
    /// </summary>
    public static readonly DateTime InfinityStart = new(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc);
    public static readonly DateTime InfinityEnd = new(2200, 1, 1, 0, 0, 0, DateTimeKind.Utc);

    public static TimeSpan? ExtractTime(this DateTime? dateTime)
    {
        return dateTime.HasValue ? ExtractTime(dateTime.Value) : null;
    }

    public static TimeSpan ExtractTime(this DateTime dateTime)
    {
        return new TimeSpan(dateTime.Hour, dateTime.Minute, dateTime.Second);
    }

    public static DateTime? AddDateAndTime(DateTime? date, DateTime? time)
    {
        if (!date.HasValue)
        {
            return time;
        }

        // Takes the calendar day from date and the time of day from time.
        return !time.HasValue ? date : AddDateAndTime(date.Value, ExtractTime(time.Value));
    }

    public static DateTime? AddDateAndTime(DateTime? date, TimeSpan? time)
    {
        if (!date.HasValue)
        {
            return !time.HasValue ? null : DateTime.MinValue + time;
        }

        return !time.HasValue ? date : AddDateAndTime(date.Value, time.Value);
    }

    public static TimeSpan? AddTimes(DateTime? date, TimeSpan? time)
    {
        if (!date.HasValue)
        {
            return !time.HasValue ? null : time;
        }

        var additionDate = ExtractTime(date.Value);

        if (!time.HasValue)
        {
            return additionDate;
        }

        var addition = additionDate + time.Value;
        // Whole days are dropped, so the sum wraps within one day, e.g. 23:00 plus 02:30 gives
        // 01:30.
        return new TimeSpan(addition.Hours, addition.Minutes, addition.Seconds);
    }

    public static DateTime AddDateAndTime(DateTime date, TimeSpan time)
    {
        // The result's kind is Unspecified, whatever the kind of date was.
        return new DateTime(date.Year, date.Month, date.Day, time.Hours, time.Minutes, time.Seconds);
    }
    
    public static TimeSpan CalculateDateDifference(DateTime? from, DateTime? to)
    {
        from ??= InfinityStart;
        to ??= InfinityEnd;
        // Counts whole days only: 1 day and 23 hours gives 1 day.
        return new TimeSpan((to.Value - from.Value).Days, 0, 0, 0);
    }

    public static TimeSpan? AddTime(this TimeSpan? time, TimeSpan? addition)
    {
        if (!time.HasValue)
        {
            return addition;
        }

        return !addition.HasValue ? time : time.Value + addition.Value;
    }
}
