/*
 * Identifies a sales location by an optional Guid plus a type. Protobuf tag 100 carries the
 * derived SalesLocationInfoWithName. Equality compares the id and the type.
 */
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

[ProtoContract]
[ProtoInclude(100, typeof(SalesLocationInfoWithName))]
public class SalesLocationInfo : ValueObject<SalesLocationInfo>
{
    /// <summary>
    /// Null id with type None, built fresh on each read. IsUnknown compares against it.
    /// </summary>
    public static SalesLocationInfo Unknown => new SalesLocationInfo(null, SalesLocationTypes.None);

    [JsonConstructor]
    public SalesLocationInfo(Guid? salesLocationId, SalesLocationTypes type)
    {
        // Guid.Empty is rejected, but a null id is allowed so that Unknown can be built.
        SalesLocationId = salesLocationId == Guid.Empty ? throw new ArgumentException(nameof(salesLocationId)) : salesLocationId;
        Type = type;
    }

    protected SalesLocationInfo() { }

    [ProtoMember(1)]
    public Guid? SalesLocationId { get; protected set; }

    [ProtoMember(2)]
    public SalesLocationTypes Type { get; protected set; }

    public override SalesLocationInfo CopyOf()
    {
        return new SalesLocationInfo(SalesLocationId, Type);
    }

    public bool IsUnknown()
    {
        return this == Unknown;
    }

    protected override IEnumerable<object> GetEqualityComponents()
    {
        yield return SalesLocationId;
        yield return Type;
    }
}
