/*
 * Records the removal of items from a check as an audit event. It carries the check, outlet, user,
 * optional client, sales location, item list, action type and optional parent and target check
 * ids, but no before and after values. ClientId comes first both in the constructor and as tag 1.
 */
using Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Models.Checks;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.Checks;

[ProtoContract]
public class CheckItemRemovedAuditLogEvent : ICheckAuditLogEvent
{
    /// <summary>
    /// The parameter order differs from the other check events, so positional callers must follow
    /// this list. Newtonsoft.Json matches by name and is not affected by the order.
    /// </summary>
    [JsonConstructor]
    public CheckItemRemovedAuditLogEvent(
        Guid? clientId,
        Guid checkId,
        Guid outletId,
        Guid tenantUserId,
        SalesLocationInfoWithName salesLocation,
        List<CheckItem> items,
        CheckActionTypes actionType,
        Guid? parentCheckId,
        Guid? targetCheckId,
        AuditLogMetadata auditLogMetadata,
        DateTime sourceModified,
        DateTime timestamp,
        Incremental incremental
    )
    {
        ClientId = clientId;
        CheckId = checkId;
        OutletId = outletId;
        TenantUserId = tenantUserId;
        SalesLocation = salesLocation;
        Items = items;
        ActionType = actionType;
        ParentCheckId = parentCheckId;
        TargetCheckId = targetCheckId;
        AuditLogMetadata = auditLogMetadata;
        SourceModified = sourceModified;
        Timestamp = timestamp;
        Incremental = incremental;
    }


    /// <summary>
    /// protobuf-net needs a parameterless constructor to create the instance before it assigns the
    /// tagged properties. Keeping it private steers other code to the full constructor.
    /// </summary>
    CheckItemRemovedAuditLogEvent() { }

    /// <summary>
    /// The tags here start with ClientId, not OutletId as in the quantity event. Each class numbers
    /// its fields on its own, so numbers cannot be copied from one class to another.
    /// </summary>
    [ProtoMember(1)]
    public Guid? ClientId { get; private set; }

    [ProtoMember(2)]
    public Guid CheckId { get; private set; }

    [ProtoMember(3)]
    public Guid OutletId { get; private set; }

    [ProtoMember(4)]
    public Guid TenantUserId { get; private set; }

    [ProtoMember(5)]
    public SalesLocationInfoWithName SalesLocation { get; private set; }

    [ProtoMember(6)]
    public List<CheckItem> Items { get; private set; }

    [ProtoMember(7)]
    public CheckActionTypes ActionType { get; private set; }

    [ProtoMember(8)]
    public Guid? ParentCheckId { get; private set; }

    [ProtoMember(9)]
    public Guid? TargetCheckId { get; private set; }

    [ProtoMember(10)]
    public AuditLogMetadata AuditLogMetadata { get; private set; }

    /// <summary>
    /// Publicly settable, unlike the properties around it.
    /// </summary>
    [ProtoMember(11)]
    public DateTime SourceModified { get; set; }

    [ProtoMember(12)]
    public DateTime Timestamp { get; private set; }

    [ProtoMember(13)]
    public Incremental Incremental { get; private set; }

    public Version GetDtoVersion() => new Version(1, 2);
}
