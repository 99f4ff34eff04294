/*
 * Tests the date-time helpers. These cover conversion between UTC and a zone named by an IANA or a
 * Windows id, zone offsets and weekday checks, and max, min and coalesce that skip nulls. They
 * also cover joining dates with times, comparers at tick and minute precision, service-time
 * equality, and range checks on work times, time periods and periods.
 */
using Weltetor.Wildcat.Domain.Abstractions.Common;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.Extensions;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

namespace Weltetor.Wildcat.Domain.Abstractions.Tests.Core;

public class C11DateTimeTests
{
    /// <summary>
    /// Unspecified-kind values one month apart, in winter, used where order or the winter offset
    /// matters.
    /// </summary>
    private static readonly DateTime Jan = new(2024, 1, 15, 12, 0, 0);
    private static readonly DateTime Feb = new(2024, 2, 15, 12, 0, 0);

    [Fact]
    public void Converts_between_utc_and_zone_with_iana_or_windows_ids()
    {
        var utc = new DateTime(2024, 7, 1, 10, 0, 0, DateTimeKind.Utc);
        // 10:00 UTC on 1 July is 12:00 in Stockholm summer time, and converting back through the
        // Windows id of the same zone must return the original instant.
        var local = utc.ConvertFromUtc("Europe/Stockholm");

        Assert.Equal(new DateTime(2024, 7, 1, 12, 0, 0), local);
        Assert.Equal(utc, local.ConvertToUtc("W. Europe Standard Time"));
        // The Stockholm offset is +1 hour in January and +2 hours in July.
        Assert.Equal(TimeSpan.FromHours(1), Jan.GetOffset("Europe/Stockholm"));
        Assert.Equal(TimeSpan.FromHours(2), local.GetOffset("Europe/Stockholm"));
        // 02:30 does not exist on the night clocks go forward.
        Assert.Throws<ArgumentException>(() => new DateTime(2024, 3, 31, 2, 30, 0).ConvertToUtc("Europe/Stockholm"));
        // 4 March 2024 is a Monday, so it matches Monday|Friday but not Weekend.
        Assert.True(new DateTime(2024, 3, 4).HasDayOfWeekType(DayOfWeekTypes.Monday | DayOfWeekTypes.Friday));
        Assert.False(new DateTime(2024, 3, 4).HasDayOfWeekType(DayOfWeekTypes.Weekend));
        // Only the kind changes: the ticks stay, so 12:00 local becomes 12:00 UTC.
        var relabelled = ((DateTime?)local).ConvertKindToUTC()!.Value;
        Assert.Equal((local.Ticks, DateTimeKind.Utc), (relabelled.Ticks, relabelled.Kind));
    }

    [Fact]
    public void Max_min_and_coalesce_skip_nulls()
    {
        // Null arguments are skipped, so only Jan and Feb are compared.
        Assert.Equal(Feb, Jan.Max(null, Feb));
        Assert.Equal(Jan, Feb.Min(Jan, null));
        // The default comparer separates values that differ by a single tick.
        Assert.True(DateTimeComparer.Default().Compare(Jan, Jan.AddTicks(1)) < 0);
        Assert.Equal(Feb, Jan.MaxCoalesceUtcNow(null, Feb));
        Assert.Equal(Feb, ((DateTime?)Jan).MaxCoalesceUtcNow(Feb, null));

        var before = DateTime.UtcNow;
        // With only MinValue and a null, or MaxValue alone, the result is expected to be the
        // current UTC time, bracketed by two reads of UtcNow.
        var fromMin = DateTime.MinValue.MaxCoalesceUtcNow((DateTime?)null);
        var fromMax = DateTime.MaxValue.MaxCoalesceUtcNow();
        Assert.InRange(fromMin, before, DateTime.UtcNow);
        Assert.InRange(fromMax, before, DateTime.UtcNow);
    }

    [Fact]
    public void Time_helpers_combine_dates_and_times()
    {
        var date = new DateTime(2024, 5, 6, 8, 0, 0);
        // The 999 ms part is dropped by ExtractTime and AddDateAndTime, as the expected values
        // show.
        var time = new DateTime(2000, 1, 1, 22, 15, 30, 999);

        Assert.Equal(new TimeSpan(22, 15, 30), time.ExtractTime());
        // Takes the date from the first argument and the time from the second.
        Assert.Equal(new DateTime(2024, 5, 6, 22, 15, 30), TimeExtensions.AddDateAndTime(date, (DateTime?)time));
        // With a null date, the second value comes back whole, date and milliseconds included.
        Assert.Equal(time, TimeExtensions.AddDateAndTime(null, (DateTime?)time));
        // With a null date, a TimeSpan is added to DateTime.MinValue.
        Assert.Equal(DateTime.MinValue.AddHours(2), TimeExtensions.AddDateAndTime(null, (TimeSpan?)TimeSpan.FromHours(2)));
        // 22:00 plus three hours wraps past midnight to 01:00.
        Assert.Equal(new TimeSpan(1, 0, 0), TimeExtensions.AddTimes(new DateTime(2024, 1, 1, 22, 0, 0), TimeSpan.FromHours(3)));
        // 1 January 10:00 to 3 January 09:00 is 47 hours, reported as one whole day.
        Assert.Equal(TimeSpan.FromDays(1), TimeExtensions.CalculateDateDifference(new DateTime(2024, 1, 1, 10, 0, 0), new DateTime(2024, 1, 3, 9, 0, 0)));
        Assert.Equal(TimeSpan.FromDays(36524), TimeExtensions.CalculateDateDifference(null, new DateTime(2000, 1, 1)));
        // A null left side counts as zero, but two nulls give null.
        Assert.Equal(TimeSpan.FromHours(2), ((TimeSpan?)null).AddTime(TimeSpan.FromHours(2)));
        Assert.Null(((TimeSpan?)null).AddTime(null));
    }

    /// <summary>
    /// Without an offset, the seconds are ignored: 12:23:10 and 12:23:59 compare equal, while
    /// 12:23:59 sorts before 12:24:00. With offset 1, 12:23:00 and 12:24:50 compare equal, while
    /// 12:23:00 still sorts before 12:25:00.
    /// </summary>
    [Theory]
    [InlineData("12:23:10", "12:23:59", 0, 0)]
    [InlineData("12:23:59", "12:24:00", 0, -1)]
    [InlineData("12:25:00", "12:24:00", 0, 1)]
    [InlineData("12:23:00", "12:24:50", 1, 0)]
    [InlineData("12:23:00", "12:25:00", 1, -1)]
    [InlineData("12:23:00", "12:24:00", 90, -1)]
    [InlineData("2024-01-01 23:59", "2024-01-02 00:00", 1, 0)]
    [InlineData("2024-01-01 23:50", "2024-01-02 00:00", 1, -1)]
    public void Minute_precision_comparer(string first, string second, int offset, int expected)
    {
        // Offset 0 selects the parameterless factory.
        var comparer = offset == 0 ? DateTimeComparer.MinutePrecision() : DateTimeComparer.MinutePrecision(offset);

        Assert.Equal(expected, comparer.Compare(DateTime.Parse(first), DateTime.Parse(second)));
    }

    [Fact]
    public void Service_time_equals_within_a_minute_and_kind()
    {
        // 12:00:50 and 12:01:20 cross a minute boundary yet compare equal, two minutes apart do
        // not, and a different kind always breaks equality.
        var at = new DateTime(2024, 1, 1, 12, 0, 50);

        Assert.Equal(new ServiceTime(at), new ServiceTime(at.AddSeconds(30)));
        Assert.NotEqual(new ServiceTime(at), new ServiceTime(at.AddMinutes(2)));
        Assert.NotEqual(new ServiceTime(ServiceTimeKinds.AsSoonAsPossible, at), new ServiceTime(at));
        Assert.True(ServiceTime.AsSoonAsPossible == ServiceTime.AsSoonAsPossible);
    }

    [Fact]
    public void Work_time_and_periods_validate_their_ranges()
    {
        // 90 minutes become 1 hour 30 minutes.
        Assert.Equal(new WorkTime(1, 30), WorkTime.TimeSpanToWorkTime(TimeSpan.FromMinutes(90)));
        Assert.Equal(new WorkTime(3), WorkTime.FromHours(3));
        Assert.Equal(new TimeSpan(23, 59, 0), WorkTime.Max.ToTimeSpan);
        // Hours must lie in 0 to 23 and minutes in 0 to 59, so 24:00 and a 24-hour span are
        // rejected.
        Assert.Throws<ArgumentException>(() => new WorkTime(24, 0));
        Assert.Throws<ArgumentException>(() => new WorkTime(23, 60));
        Assert.Throws<ArgumentException>(() => new WorkTime(1, 60));
        Assert.Throws<ArgumentException>(() => new WorkTime(-1, 0));
        Assert.Throws<ArgumentException>(() => new WorkTime(0, -5));
        Assert.Throws<ArgumentException>(() => WorkTime.TimeSpanToWorkTime(TimeSpan.FromHours(24)));

        // A period ending before it starts, 08:00 to 00:00, is rejected.
        Assert.Throws<ArgumentException>(() => new TimePeriod(new WorkTime(8), WorkTime.Min));
        Assert.Equal(new TimePeriod(WorkTime.Min, WorkTime.Max), TimePeriod.AllDay);

        // Unlike the opening-hours period, a Period may start and end at the same instant.
        Assert.Equal(Jan, new Period(Jan, Jan).To);
        Assert.Throws<ArgumentException>(() => new Period(Feb, Jan));
    }
}
