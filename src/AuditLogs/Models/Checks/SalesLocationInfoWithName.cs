using System;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Models.Checks;

/// <summary>
/// Sales location info with name
/// </summary>
[ProtoContract]
public class SalesLocationInfoWithName : SalesLocationInfo
{
    /// <summary>
    /// Creates instance of <see cref="SalesLocationInfoWithName"/>
    /// </summary>
    [JsonConstructor]
    public SalesLocationInfoWithName(Guid? salesLocationId, SalesLocationTypes type, string name) :
        base(salesLocationId, type)
    {
        // Assigned as given; null or empty names are not rejected here.
        Name = name;
    }

    /// <summary>
    /// Name
    /// </summary>
    [ProtoMember(101)]
    public string Name { get; private set; }

    /// <summary>
    /// Parameterless constructor for protobuf-net deserialization, which sets Name through its
    /// private setter using field 101.
    /// </summary>
    protected SalesLocationInfoWithName()
    {
    }
}
