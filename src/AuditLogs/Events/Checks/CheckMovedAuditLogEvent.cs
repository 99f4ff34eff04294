/*
 * Records a check moving between sales locations as an audit event. SalesLocationFrom and
 * SalesLocationTo are stored next to a separate SalesLocation, plus the check, outlet, user,
 * client, items and metadata. It is marked UsedImplicitly for JetBrains analysis, built from JSON
 * through the annotated constructor and from protobuf through the private empty one.
 */
using Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Models.Checks;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using JetBrains.Annotations;
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.Checks;

[ProtoContract]
[UsedImplicitly]
public class CheckMovedAuditLogEvent : ICheckAuditLogEvent
{
    /// <summary>
    /// Three SalesLocationInfoWithName parameters come in a row, so a positional call that swaps
    /// them still compiles. JSON binding by name does not depend on their order.
    /// </summary>
    [JsonConstructor]
    public CheckMovedAuditLogEvent(
        Guid outletId,
        Guid checkId,
        Guid tenantUserId,
        SalesLocationInfoWithName salesLocationFrom,
        SalesLocationInfoWithName salesLocationTo,
        Guid? clientId,
        SalesLocationInfoWithName salesLocation,
        List<CheckItem> items,
        AuditLogMetadata auditLogMetadata,
        DateTime sourceModified,
        DateTime timestamp,
        Incremental incremental
    )
    {
        OutletId = outletId;
        CheckId = checkId;
        TenantUserId = tenantUserId;
        SalesLocationFrom = salesLocationFrom;
        SalesLocationTo = salesLocationTo;
        ClientId = clientId;
        SalesLocation = salesLocation;
        Items = items;
        AuditLogMetadata = auditLogMetadata;
        SourceModified = sourceModified;
        Timestamp = timestamp;
        Incremental = incremental;
    }


    /// <summary>
    /// Private parameterless constructor for protobuf-net, which then fills tags 1 to 12.
    /// </summary>
    CheckMovedAuditLogEvent() { }

    [ProtoMember(1)]
    public Guid OutletId { get; private set; }

    [ProtoMember(2)]
    public Guid CheckId { get; private set; }

    [ProtoMember(3)]
    public Guid TenantUserId { get; private set; }

    /// <summary>
    /// Tags 4 and 5 hold from and to. SalesLocation at tag 7 is stored separately and is not
    /// computed from either of them.
    /// </summary>
    [ProtoMember(4)]
    public SalesLocationInfoWithName SalesLocationFrom { get; private set; }

    [ProtoMember(5)]
    public SalesLocationInfoWithName SalesLocationTo { get; private set; }

    [ProtoMember(6)]
    public Guid? ClientId { get; private set; }

    [ProtoMember(7)]
    public SalesLocationInfoWithName SalesLocation { get; private set; }

    [ProtoMember(8)]
    public List<CheckItem> Items { get; private set; }

    [ProtoMember(9)]
    public AuditLogMetadata AuditLogMetadata { get; private set; }

    /// <summary>
    /// Public setter, so SourceModified may be reassigned after construction.
    /// </summary>
    [ProtoMember(10)]
    public DateTime SourceModified { get; set; }

    [ProtoMember(11)]
    public DateTime Timestamp { get; private set; }

    [ProtoMember(12)]
    public Incremental Incremental { get; private set; }
    
    /// <summary>
    /// Always returns 1.2.
    /// </summary>
    public Version GetDtoVersion() => new Version(1, 2);
}
