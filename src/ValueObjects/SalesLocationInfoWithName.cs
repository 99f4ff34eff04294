/*
 * Adds a name to SalesLocationInfo, stored as protobuf field 101 so it does not clash with the
 * base fields. Equality yields the name first, then the base id and type.
 */
using Newtonsoft.Json;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

[ProtoBuf.ProtoContract]
public class SalesLocationInfoWithName : SalesLocationInfo
{
    [JsonConstructor]
    public SalesLocationInfoWithName(Guid? salesLocationId, Enums.SalesLocationTypes type, string name) : base(salesLocationId, type)
    {
        Name = name;
    }

    /// <summary>
    /// Takes the id and type from an existing info, so the base constructor's Guid.Empty check runs
    /// again.
    /// </summary>
    public SalesLocationInfoWithName(SalesLocationInfo salesLocationInfo, string name) : base(salesLocationInfo.SalesLocationId, salesLocationInfo.Type)
    {
        Name = name;
    }

    protected SalesLocationInfoWithName() { }

    [ProtoBuf.ProtoMember(101)]
    public string Name { get; private set; }

    /// <summary>
    /// Returns the derived type so the name survives the copy.
    /// </summary>
    public override SalesLocationInfo CopyOf()
    {
        return new SalesLocationInfoWithName(SalesLocationId, Type, Name);
    }
    protected override IEnumerable<object> GetEqualityComponents()
    {
        yield return Name;

        foreach (var component in base.GetEqualityComponents())
        {
            yield return component;
        }
    }
}
