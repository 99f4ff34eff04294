/*
 * Describes one opening-hours rule: a state, a weekday, a date range and a daily time window.
 * Contains asks all three ranges about the same UTC instant and time zone. It is true only when
 * every one of them matches. State is stored, copied and compared but never checked by Contains,
 * so callers read it to decide what a match means.
 */
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.Extensions;
using ProtoBuf;
using Newtonsoft.Json;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

[ProtoContract]
public class TOpenHourDefinition : ValueObject<TOpenHourDefinition>
{
	[JsonConstructor]
	public TOpenHourDefinition(OpeningHoursStates state, DayOfWeekTypes dayOfWeek, TPeriod period,
		TTimePeriod timePeriod)
	{
		State = state;
		DayOfWeek = dayOfWeek;
		// Period and TimePeriod must be present because Contains and CopyOf dereference both
		// without checks.
		Period = period ?? throw new ArgumentNullException(nameof(period));
		TimePeriod = timePeriod ?? throw new ArgumentNullException(nameof(timePeriod));
	}

	private TOpenHourDefinition() { }

	[ProtoMember(1)]
	public OpeningHoursStates State { get; private set; }

	[ProtoMember(2)]
	public DayOfWeekTypes DayOfWeek { get; private set; }

	[ProtoMember(3)]
	public TPeriod Period { get; private set; }

	[ProtoMember(4)]
	public TTimePeriod TimePeriod { get; private set; }

	
	public bool Contains(DateTime dateTime, string timeZoneId)
	{
		// The input is read as UTC, since Period and TimePeriod convert it with ConvertFromUtc.
		// DayOfWeek is an enum, so its Contains is an extension method. Evaluation stops at the
		// first range that fails.
		return Period.Contains(dateTime, timeZoneId) && DayOfWeek.Contains(dateTime, timeZoneId) && TimePeriod.Contains(dateTime, timeZoneId);
	}


	public override TOpenHourDefinition CopyOf()
    {
        // Enum values copy by value; the two ranges are copied through their own CopyOf.
        return new TOpenHourDefinition(this.State, this.DayOfWeek, this.Period.CopyOf(), this.TimePeriod.CopyOf());
    }

    protected override IEnumerable<object> GetEqualityComponents()
    {
        yield return this.State;
        yield return this.DayOfWeek;
        yield return this.Period;
        yield return this.TimePeriod;
    }
}
