/*
 * Holds a count of hours and minutes below 24 hours, used as a duration or a time of day. Its
 * conversions and factories all go through the validating constructor.
 */
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

[ProtoContract]
public class WorkTime : ValueObject<WorkTime>
{
	public WorkTime(int hours) : this(hours, 0)
	{ }

	[JsonConstructor]
	public WorkTime(int hours, int minutes)
	{
		// The properties are set before validation because ToTimeSpan reads them.
		Hours = hours;
		Minutes = minutes;

		// TimeSpan normalizes overflow, so (24, 0) and (22, 120) both reach 24 hours and are
		// rejected here.
		if (ToTimeSpan.TotalHours >= 24)
			throw new ArgumentException("Worktime cannot be more than 23 hours and 59 minutes");

		// (22, 90) totals 23:30 and passes the first check, but it is rejected here.
		if (minutes > 59)
			throw new ArgumentException("Worktime minutes cannot be more than 59 minutes");

		// Negatives are checked last. (0, -5) passes both earlier checks and fails here.
		if (hours < 0 || minutes < 0)
			throw new ArgumentException("Worktime cannot be negative");
	}

	private WorkTime() { }

	/// <summary>
	/// Each access builds a new instance.
	/// </summary>
	public static WorkTime Min => new WorkTime(0, 0);
	public static WorkTime Max => new WorkTime(23, 59);

	[ProtoMember(1)]
	public int Hours { get; private set; }

	[ProtoMember(2)]
	public int Minutes { get; private set; }

	[JsonIgnore]
	public TimeSpan ToTimeSpan => new TimeSpan(Hours, Minutes, 0);

	public static WorkTime FromHours(int hours)
	{
		return new WorkTime(hours, 0);
	}

	public static WorkTime TimeSpanToWorkTime(TimeSpan timeSpan)
	{
		// TotalHours is truncated and seconds are dropped, so 7:45:30 becomes 7 hours 45 minutes.
		// Spans of a day or more throw.
		return new WorkTime((int)timeSpan.TotalHours, timeSpan.Minutes);
	}

    public override WorkTime CopyOf()
    {
        return new WorkTime(Hours, Minutes);
    }

    protected override IEnumerable<object> GetEqualityComponents()
    {
        yield return Hours;
        yield return Minutes;
    }
}
