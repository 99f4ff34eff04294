/*
 * Records a change of a check item's unit quantity as an audit event. It holds OldUnitQuantity,
 * NewUnitQuantity and a Unit, alongside the check, outlet, user, client, sales location, items,
 * action type and optional parent and target checks. With 16 tags it has the most fields of these
 * events, and it is serialized the same way as the other check events.
 */
using Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Models.Checks;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.Checks;

[ProtoContract]
public class CheckItemUnitQuantityChangedAuditLogEvent : ICheckAuditLogEvent
{
    /// <summary>
    /// Newtonsoft.Json pairs each parameter with the JSON property of the same name, ignoring case,
    /// so oldUnitQuantity reads OldUnitQuantity. No argument is validated.
    /// </summary>
    [JsonConstructor]
    public CheckItemUnitQuantityChangedAuditLogEvent(
        Guid? clientId,
        Guid checkId,
        Guid outletId,
        Quantity oldUnitQuantity,
        Quantity newUnitQuantity,
        Unit unit,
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
        OldUnitQuantity = oldUnitQuantity;
        NewUnitQuantity = newUnitQuantity;
        Unit = unit;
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
    /// protobuf-net starts from this empty instance and assigns tags 1 to 16 through the private
    /// setters.
    /// </summary>
    CheckItemUnitQuantityChangedAuditLogEvent() { }

    [ProtoMember(1)]
    public Guid? ClientId { get; private set; }

    [ProtoMember(2)]
    public Guid CheckId { get; private set; }

    [ProtoMember(3)]
    public Guid OutletId { get; private set; }

    [ProtoMember(4)]
    public Quantity OldUnitQuantity { get; private set; }

    [ProtoMember(5)]
    public Quantity NewUnitQuantity { get; private set; }

    [ProtoMember(6)]
    public Unit Unit { get; private set; }

    [ProtoMember(7)]
    public Guid TenantUserId { get; private set; }

    [ProtoMember(8)]
    public SalesLocationInfoWithName SalesLocation { get; private set; }

    [ProtoMember(9)]
    public List<CheckItem> Items { get; private set; }

    [ProtoMember(10)]
    public CheckActionTypes ActionType { get; private set; }

    [ProtoMember(11)]
    public Guid? ParentCheckId { get; private set; }

    [ProtoMember(12)]
    public Guid? TargetCheckId { get; private set; }

    [ProtoMember(13)]
    public AuditLogMetadata AuditLogMetadata { get; private set; }

    /// <summary>
    /// The setter is private here, while several other check events expose a public SourceModified
    /// setter, so code that reassigns SourceModified cannot treat this event the same way.
    /// </summary>
    [ProtoMember(14)]
    public DateTime SourceModified { get; private set; }

    [ProtoMember(15)]
    public DateTime Timestamp { get; private set; }

    [ProtoMember(16)]
    public Incremental Incremental { get; private set; }

    /// <summary>
    /// Always returns 1.2.
    /// </summary>
    public Version GetDtoVersion() => new Version(1, 2);
}
