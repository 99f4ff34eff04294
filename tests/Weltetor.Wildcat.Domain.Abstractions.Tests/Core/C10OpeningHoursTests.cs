/*
 * Tests the opening-hour rules: a definition that must match a date range, a weekday set and a
 * time window, time periods that may cross midnight, inclusive date periods, and the helpers for
 * day-of-week and order-format flags. Every instant is built in UTC and judged in Stockholm local
 * time, which is UTC+1 in winter and UTC+2 in summer.
 */
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.Extensions;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

namespace Weltetor.Wildcat.Domain.Abstractions.Tests.Core;

public class C10OpeningHoursTests
{
    private const string Stockholm = "Europe/Stockholm";

    /// <summary>
    /// Fixes the year at 2024, so each case gives only month, day and time.
    /// </summary>
    private static DateTime Utc(int month, int day, int hour, int minute = 0) =>
        new(2024, month, day, hour, minute, 0, DateTimeKind.Utc);

    /// <summary>
    /// The window opens at 22:00 and runs for four hours, ending at 02:00 local. On 4 March, 21:30
    /// UTC is 22:30 CET and falls inside. On 1 July, 20:30 UTC is 22:30 CEST and also falls inside.
    /// </summary>
    [Theory]
    [InlineData(3, 4, 21, 30, true)]   // Mon 22:30 CET
    [InlineData(7, 1, 20, 30, true)]   // Mon 22:30 CEST
    [InlineData(3, 4, 20, 30, false)]  // Mon 21:30, before the window
    [InlineData(3, 5, 1, 0, false)]    // Tue 02:00, end is exclusive
    [InlineData(3, 9, 21, 30, false)]  // Sat 22:30, not a workday
    [InlineData(12, 30, 21, 30, false)] // Mon after the date range
    public void Contains_checks_dates_weekday_and_window_in_local_time(int month, int day, int hour, int minute, bool expected)
    {
        // The date range ends on 15 December, so the 30 December Monday fails on the date range
        // alone.
        var definition = new TOpenHourDefinition(OpeningHoursStates.Opened, DayOfWeekTypes.Workdays,
            new TPeriod(new DateTime(2024, 1, 1), new DateTime(2024, 12, 15)),
            new TTimePeriod(new TimeOnly(22, 0), TimeSpan.FromHours(4)));

        Assert.Equal(expected, definition.Contains(Utc(month, day, hour, minute), Stockholm));
    }

    [Fact]
    public void Time_period_midnight_and_utc_shift()
    {
        // 22:00 plus four hours ends at 02:00 the next day and so crosses midnight; 08:00 plus
        // four hours ends at noon and does not.
        Assert.True(new TTimePeriod(new TimeOnly(22, 0), TimeSpan.FromHours(4)).ContainsMidnight());
        Assert.False(new TTimePeriod(new TimeOnly(8, 0), TimeSpan.FromHours(4)).ContainsMidnight());
        // A 25-hour span crosses midnight even from a morning start, while AllDay does not count
        // as crossing it.
        Assert.True(new TTimePeriod(new TimeOnly(8, 0), TimeSpan.FromHours(25)).ContainsMidnight());
        Assert.False(TTimePeriod.AllDay.ContainsMidnight());
        Assert.True(new TTimePeriod(new TimeOnly(8, 0), TimeSpan.FromDays(1)).Contains(Utc(3, 4, 12), Stockholm));
        // A 30-second duration is rejected.
        Assert.Throws<ArgumentException>(() => new TTimePeriod(new TimeOnly(8, 0), TimeSpan.FromSeconds(30)));

        // Tokyo has no daylight saving, so the shift does not depend on the day the test runs.
        Assert.Equal(new TTimePeriod(new TimeOnly(1, 0), TimeSpan.FromHours(2)),
            new TTimePeriod(new TimeOnly(10, 0), TimeSpan.FromHours(2)).GetUtcTimePeriod("Asia/Tokyo"));
    }

    [Fact]
    public void Period_bounds_are_inclusive_local_times()
    {
        var period = new TPeriod(new DateTime(2024, 1, 1), new DateTime(2024, 1, 31));
        var localStart = new DateTime(2023, 12, 31, 23, 0, 0, DateTimeKind.Utc); // 2024-01-01 00:00 local

        // LessThan is false at 00:00 local on 1 January and true one minute earlier, so the From
        // bound is inclusive.
        Assert.False(period.LessThan(localStart, Stockholm));
        Assert.True(period.LessThan(localStart.AddMinutes(-1), Stockholm));
        Assert.True(period.Contains(localStart, Stockholm));
        Assert.False(period.Contains(localStart.AddMinutes(-1), Stockholm));
        // 30 January 23:00 UTC is 31 January 00:00 local, which is not past To; one hour later is
        // past it, so To is an inclusive instant, not a whole day.
        Assert.False(period.GreaterThan(Utc(1, 30, 23), Stockholm));
        Assert.True(period.GreaterThan(Utc(1, 31, 0), Stockholm));
        // A period whose From equals its To is rejected.
        Assert.Throws<ArgumentException>(() => new TPeriod(new DateTime(2024, 1, 1), new DateTime(2024, 1, 1)));
    }

    /// <summary>
    /// Days wrap modulo seven in both directions. Monday minus 8 is Sunday, Friday plus 10 is
    /// Monday, and All comes back unchanged.
    /// </summary>
    [Theory]
    [InlineData(DayOfWeekTypes.Saturday, 1, DayOfWeekTypes.Sunday)]
    [InlineData(DayOfWeekTypes.Saturday, -1, DayOfWeekTypes.Friday)]
    [InlineData(DayOfWeekTypes.Saturday, -7, DayOfWeekTypes.Saturday)]
    [InlineData(DayOfWeekTypes.Monday, -8, DayOfWeekTypes.Sunday)]
    [InlineData(DayOfWeekTypes.Friday, 10, DayOfWeekTypes.Monday)]
    [InlineData(DayOfWeekTypes.All, 3, DayOfWeekTypes.All)]
    public void AddDays_wraps_around_the_week(DayOfWeekTypes day, int days, DayOfWeekTypes expected)
    {
        Assert.Equal(expected, day.AddDays(days));
    }

    [Fact]
    public void Day_flag_helpers()
    {
        // AddDays throws for a combination of days, whereas ToNextDay and ToPreviousDay below
        // return a combination unchanged.
        Assert.Throws<NotImplementedException>(() => DayOfWeekTypes.Weekend.AddDays(1));
        Assert.Throws<NotImplementedException>(() => (DayOfWeekTypes.Monday | DayOfWeekTypes.Tuesday).AddDays(1));
        Assert.Equal(DayOfWeekTypes.Sunday, DayOfWeekTypes.Monday.ToPreviousDay());
        Assert.Equal(DayOfWeekTypes.Monday, DayOfWeekTypes.Sunday.ToNextDay());
        Assert.Equal(DayOfWeekTypes.Thursday, DayOfWeekTypes.Wednesday.ToNextDay());
        Assert.Equal(DayOfWeekTypes.Weekend, DayOfWeekTypes.Weekend.ToNextDay());
        Assert.Equal(DayOfWeekTypes.Workdays, DayOfWeekTypes.Workdays.ToPreviousDay());
        Assert.Equal(DayOfWeekTypes.Sunday, DayOfWeek.Sunday.ToDayOfWeekTypes());
        // 23:30 UTC on Sunday 3 March is 00:30 on Monday in Stockholm, so the local weekday
        // decides.
        Assert.True(DayOfWeekTypes.Monday.Contains(Utc(3, 3, 23, 30), Stockholm)); // Sunday in UTC
        Assert.False(DayOfWeekTypes.Sunday.Contains(Utc(3, 3, 23, 30), Stockholm));
        Assert.Equal(5, DayOfWeekTypes.Workdays.CountSetFlags());
        Assert.True((DayOfWeekTypes.Monday | (DayOfWeekTypes)128).IsOneFlagSet());
        // IsAnySet needs only one shared flag: Weekend and Sunday|Monday share Sunday.
        Assert.True(DayOfWeekTypes.Weekend.IsAnySet(DayOfWeekTypes.Sunday | DayOfWeekTypes.Monday));
        Assert.False(DayOfWeekTypes.Workdays.IsAnySet(DayOfWeekTypes.Weekend));
    }

    [Fact]
    public void Order_format_flags()
    {
        // All counts six flags but does not include System, so All.IsAnySet(System) is false,
        // while adding Delivery to the mask makes it true.
        Assert.Equal(6, OrderFormats.All.CountSetFlags());
        Assert.True((OrderFormats.EatIn | OrderFormats.PreGenerated).IsOneFlagSet());
        // IsSystemFlag holds for System alone, not for System combined with EatIn.
        Assert.True(OrderFormats.System.IsSystemFlag());
        Assert.False((OrderFormats.System | OrderFormats.EatIn).IsSystemFlag());
        Assert.False(OrderFormats.All.IsAnySet(OrderFormats.System));
        Assert.True(OrderFormats.All.IsAnySet(OrderFormats.Delivery | OrderFormats.System));
    }
}
