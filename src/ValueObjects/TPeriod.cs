/*
 * Holds a date-time range whose ends are stored with Unspecified kind, as wall-clock values. The
 * query methods convert a UTC instant into the given zone's local time and then compare it with
 * those ends.
 */
using Weltetor.Wildcat.Domain.Abstractions.Extensions;
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

[ProtoContract]
public class TPeriod : ValueObject<TPeriod>
{
	/// <summary>
	/// These bounds are used only by Infinity, to stand for a range with no practical limit.
	/// </summary>
	private static readonly DateTime _infinityStart = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Unspecified);
	private static readonly DateTime _infinityEnd = new DateTime(2200, 1, 1, 0, 0, 0, DateTimeKind.Unspecified);

	[JsonConstructor]
	public TPeriod(DateTime from, DateTime to)
	{
		// Equal ends are rejected too, so From is always strictly earlier than To.
		if(DateTime.Compare(from, to) >= 0)
			throw new ArgumentException("Invalid period, from should be less than to");

		// SpecifyKind relabels the kind without shifting the clock value, so 09:00 UTC stays
		// 09:00.
		From = DateTime.SpecifyKind(from, DateTimeKind.Unspecified);
		To = DateTime.SpecifyKind(to, DateTimeKind.Unspecified);
	}

	private TPeriod() { }

	/// <summary>
	/// Each access builds a new instance.
	/// </summary>
	public static TPeriod Infinity => new TPeriod(_infinityStart, _infinityEnd);


	[ProtoMember(1)]
	public DateTime From { get; private set; }

	[ProtoMember(2)]
	public DateTime To { get; private set; }


	public bool LessThan(DateTime dateTime, string timeZoneId)
	{
		// This is true only when the converted local time is strictly before From.
		return DateTime.Compare(dateTime.ConvertFromUtc(timeZoneId), From) < 0;
	}


	public bool GreaterThan(DateTime dateTime, string timeZoneId)
	{
		// This is true only when the converted local time is strictly after To.
		return DateTime.Compare(dateTime.ConvertFromUtc(timeZoneId), To) > 0;
	}


	public bool Contains(DateTime dateTime, string timeZoneId)
	{
		var converted = dateTime.ConvertFromUtc(timeZoneId);
		// Both ends are inclusive. For a range ending at 17:00, a converted time of exactly 17:00
		// is contained.
		return DateTime.Compare(converted, From) >= 0 && DateTime.Compare(converted, To) <= 0;
	}


	public override TPeriod CopyOf()
	{
		return new TPeriod(From, To);
	}

	protected override IEnumerable<object> GetEqualityComponents()
	{
		yield return From;
		yield return To;
	}
}
