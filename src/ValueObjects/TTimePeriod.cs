/*
 * Holds a daily time window given as a start time of day plus a duration, which may run past
 * midnight. Checks convert a UTC instant to the zone's local time and use TimeOnly arithmetic,
 * which wraps at midnight.
 */
using Weltetor.Wildcat.Domain.Abstractions.Extensions;
using TimeZoneConverter;
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

[ProtoContract]
public class TTimePeriod : ValueObject<TTimePeriod>
{
	[JsonConstructor]
	public TTimePeriod(TimeOnly from, TimeSpan duration)
	{
		// Durations under one minute are rejected, and so are negative ones.
		if (duration.TotalMinutes < 1)
			throw new ArgumentException("Duration should be at least 1 minute");

		From = from;
		Duration = duration;
	}

	private TTimePeriod() { }

	/// <summary>
	/// This runs from 00:00 for 23:59:59, so it ends one second before midnight.
	/// </summary>
	public static TTimePeriod AllDay => new TTimePeriod(TimeOnly.MinValue, new TimeSpan(23, 59, 59));

	[ProtoMember(1)]
	public TimeOnly From { get; private set; }

	[ProtoMember(2)]
	public TimeSpan Duration { get; private set; }


	public bool Contains(DateTime dateTime, string timeZoneId)
	{
		var input = TimeOnly.FromDateTime(dateTime.ConvertFromUtc(timeZoneId));
		// A duration of a full day or more covers every time of day.
		if (Duration >= TimeSpan.FromDays(1)) return true;
		// From.Add wraps, and IsBetween treats start after end as crossing midnight, with the
		// start included and the end excluded. With From 22:00 and 4 hours the end is 02:00, so
		// 23:30 and 01:00 are inside and 02:00 is not.
		return input.IsBetween(From, From.Add(Duration));
	}

	/// <summary>
	/// Time is defined as local time for given location, midnight happens when
	/// period spans over midnight.
	/// </summary>
	public bool ContainsMidnight()
	{
		// A duration past the last tick of the day always crosses midnight.
		if (Duration > TimeOnly.MaxValue.ToTimeSpan()) return true;

		// This checks whether the last tick before midnight falls in the window. 22:00 plus 4
		// hours gives true, and 08:00 plus 4 hours gives false.
		return TimeOnly.MaxValue.IsBetween(From, From.Add(Duration));
	}

	public TTimePeriod GetUtcTimePeriod(string timeZoneId)
	{
		var localTimeZone = TZConvert.GetTimeZoneInfo(timeZoneId);
		// This uses the offset in effect at the moment of the call, not on the days the window
		// applies to.
		var currentUtcOffset = localTimeZone.GetUtcOffset(DateTime.UtcNow);

		// With an offset of +02:00, From 10:00 becomes 08:00, and subtraction wraps past midnight
		// if needed. Duration is unchanged.
		return new TTimePeriod(From.Add(-currentUtcOffset), Duration);
	}

    public override TTimePeriod CopyOf()
    {
        return new TTimePeriod(From, Duration); 
    }

    protected override IEnumerable<object> GetEqualityComponents()
    {
        yield return From;
        yield return Duration;
    }
}
