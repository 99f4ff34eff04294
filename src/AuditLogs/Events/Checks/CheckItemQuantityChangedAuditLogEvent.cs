/*
 * Captures a change of one check item's quantity as an audit event, keeping OldQuantity and
 * NewQuantity beside the check, outlet, user, optional client, sales location and item list. The
 * event can be rebuilt two ways: Newtonsoft.Json calls the public constructor, while protobuf-net
 * creates it through the private empty constructor and then fills each property by its tag number.
 */
using Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Models.Checks;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.Checks;

[ProtoContract]
public class CheckItemQuantityChangedAuditLogEvent : ICheckAuditLogEvent
{
    /// <summary>
    /// Newtonsoft.Json binds these parameters to JSON properties by name, so renaming one leaves
    /// that property at its default when older JSON is read. Arguments are stored unchecked, nulls
    /// included.
    /// </summary>
    [JsonConstructor]
    public CheckItemQuantityChangedAuditLogEvent(
        Guid outletId,
        Guid tenantUserId,
        Guid checkId,
        Quantity oldQuantity,
        Quantity newQuantity,
        Guid? clientId,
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
        OutletId = outletId;
        TenantUserId = tenantUserId;
        CheckId = checkId;
        OldQuantity = oldQuantity;
        NewQuantity = newQuantity;
        ClientId = clientId;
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


    CheckItemQuantityChangedAuditLogEvent() { }

    /// <summary>
    /// Tags 1 to 15 identify the fields on the wire; renumbering or reusing one makes existing
    /// protobuf data land in the wrong property.
    /// </summary>
    [ProtoMember(1)]
    public Guid OutletId { get; private set; }

    [ProtoMember(2)]
    public Guid TenantUserId { get; private set; }

    [ProtoMember(3)]
    public Guid CheckId { get; private set; }

    [ProtoMember(4)]
    public Quantity OldQuantity { get; private set; }

    [ProtoMember(5)]
    public Quantity NewQuantity { get; private set; }

    [ProtoMember(6)]
    public Guid? ClientId { get; private set; }

    [ProtoMember(7)]
    public SalesLocationInfoWithName SalesLocation { get; private set; }

    [ProtoMember(8)]
    public List<CheckItem> Items { get; private set; }

    [ProtoMember(9)]
    public CheckActionTypes ActionType { get; private set; }

    [ProtoMember(10)]
    public Guid? ParentCheckId { get; private set; }

    [ProtoMember(11)]
    public Guid? TargetCheckId { get; private set; }

    [ProtoMember(12)]
    public AuditLogMetadata AuditLogMetadata { get; private set; }

    /// <summary>
    /// This is the only public setter in the class, so SourceModified can be changed after
    /// construction.
    /// </summary>
    [ProtoMember(13)]
    public DateTime SourceModified { get; set; }

    [ProtoMember(14)]
    public DateTime Timestamp { get; private set; }

    [ProtoMember(15)]
    public Incremental Incremental { get; private set; }

    /// <summary>
    /// Always returns 1.2, whatever the event holds.
    /// </summary>
    public Version GetDtoVersion() => new Version(1, 2);
}
