/*
 * Pairs a service time kind with a DateTime. Equals is overridden: two instances are equal when
 * the kinds match and the comparer returned by DateTimeComparer.MinutePrecision(1) reports the
 * times as equal. GetEqualityComponents still yields the exact time.
 */
using Weltetor.Wildcat.Domain.Abstractions.Common;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

[ProtoBuf.ProtoContract]
public class ServiceTime : ValueObject<ServiceTime>
{
    [JsonConstructor]
    public ServiceTime(ServiceTimeKinds kind, DateTime time)
    {
        Kind = kind;
        Time = time;
    }

    /// <summary>
    /// A caller that gives only a time gets the AtSpecifiedTime kind.
    /// </summary>
    public ServiceTime(DateTime time) : this(ServiceTimeKinds.AtSpecifiedTime, time)
    { }

    private ServiceTime() { }

    /// <summary>
    /// Stamps the current UTC time each time it is read, so two reads can hold different times.
    /// </summary>
    public static ServiceTime AsSoonAsPossible => new ServiceTime(ServiceTimeKinds.AsSoonAsPossible, DateTime.UtcNow);

    [ProtoMember(1)]
    public ServiceTimeKinds Kind { get; private set; }

    [ProtoMember(2)]
    public DateTime Time { get; private set; }

    public override ServiceTime? CopyOf()
    {
        return new ServiceTime(Kind, Time);
    }

    public override bool Equals(object? obj)
    {
        // Null or any non-ServiceTime object yields false.
        var other = obj as ServiceTime;
        if (other == null)
        {
            return false;
        }

        if (this.Kind != other.Kind)
        {
            return false;
        }

        if (CompareTimeWithMinutePrecision(this.Time, other.Time) != 0)
        {
            return false;
        }

        return true;
    }

    protected override IEnumerable<object> GetEqualityComponents()
    {
        yield return Kind;
        yield return Time;
    }

    private int CompareTimeWithMinutePrecision(DateTime firstTime, DateTime secondTime)
    {
        return DateTimeComparer.MinutePrecision(1).Compare(firstTime, secondTime);
    }
}
