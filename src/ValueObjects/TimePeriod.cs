/*
 * Holds a time window as a WorkTime start and a WorkTime duration, each limited by WorkTime to
 * under 24 hours. It is compared by both values.
 */
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

[ProtoContract]
public class TimePeriod : ValueObject<TimePeriod>
{
	[JsonConstructor]
	public TimePeriod(WorkTime @from, WorkTime duration)
	{
		// Durations under one minute are rejected. WorkTime itself already rules out negative
		// values.
		if (duration.ToTimeSpan.TotalMinutes < 1)
			throw new ArgumentException("Invalid duration");

		From = @from;
		Duration = duration;
	}

	private TimePeriod() { }

	/// <summary>
	/// This runs from 00:00 for 23 hours 59 minutes, and each access builds a new instance.
	/// </summary>
	public static TimePeriod AllDay => new TimePeriod(WorkTime.Min, WorkTime.Max);

	[ProtoMember(1)]
	public WorkTime From { get; private set; }

	[ProtoMember(2)]
	public WorkTime Duration { get; private set; }

    public override TimePeriod CopyOf()
    {
        return new TimePeriod(From, Duration);
    }

    protected override IEnumerable<object> GetEqualityComponents()
    {
        yield return From;
        yield return Duration;
    }
}
