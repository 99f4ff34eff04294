/*
 * Records the movement of a check item from a source check into a target check. It keeps both
 * check identifiers, the target item's quantity before and after the move, the resulting target
 * item if one exists, and the kind of check action. JSON deserialization uses the marked
 * constructor, protobuf-net uses the private constructor and the fifteen numbered properties, and
 * only SourceModified can be set after construction.
 */
using System;
using System.Collections.Generic;
using Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Models.Checks;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.Checks;

[ProtoContract]
public class CheckItemMovedAuditLogEvent : ICheckAuditLogEvent
{
    /// <summary>
    /// Each argument is assigned unchanged; targetNewCheckItem may be null, and Items keeps the
    /// caller's list instance.
    /// </summary>
    [JsonConstructor]
    public CheckItemMovedAuditLogEvent(Guid checkId,
        Guid sourceCheckId,
        Guid outletId,
        Guid tenantUserId,
        SalesLocationInfoWithName salesLocation,
        List<CheckItem> items,
        Guid? clientId,
        Quantity targetNewQuantity,
        Quantity targetOldQuantity,
        CheckItem? targetNewCheckItem,
        AuditLogMetadata auditLogMetadata,
        DateTime sourceModified,
        DateTime timestamp,
        Incremental incremental,
        CheckActionTypes checkActionType)
    {
        CheckId = checkId;
        SourceCheckId = sourceCheckId;
        OutletId = outletId;
        TenantUserId = tenantUserId;
        SalesLocation = salesLocation;
        Items = items;
        ClientId = clientId;
        TargetNewQuantity = targetNewQuantity;
        TargetOldQuantity = targetOldQuantity;
        TargetNewCheckItem = targetNewCheckItem;
        AuditLogMetadata = auditLogMetadata;
        SourceModified = sourceModified;
        Timestamp = timestamp;
        Incremental = incremental;
        CheckActionType = checkActionType;
    }

    /// <summary>
    /// Gives protobuf-net a parameterless constructor, after which it sets properties through their
    /// private setters.
    /// </summary>
    private CheckItemMovedAuditLogEvent()
    {
    }

    [ProtoMember(1)]
    public Guid CheckId { get; private set; }

    /// <summary>
    /// CheckId and SourceCheckId are both plain Guids, so nothing here checks that they differ.
    /// </summary>
    [ProtoMember(2)]
    public Guid SourceCheckId { get; private set; }

    [ProtoMember(3)]
    public Guid OutletId { get; private set; }

    [ProtoMember(4)]
    public Guid TenantUserId { get; private set; }

    [ProtoMember(5)]
    public SalesLocationInfoWithName SalesLocation { get; private set; }

    [ProtoMember(6)]
    public List<CheckItem> Items { get; private set; }

    [ProtoMember(7)]
    public Guid? ClientId { get; private set; }

    /// <summary>
    /// Tags 8 and 9 keep the target quantity after and before the move; any difference between them
    /// comes from the caller's values, since nothing here computes it.
    /// </summary>
    [ProtoMember(8)]
    public Quantity TargetNewQuantity { get; private set; }

    [ProtoMember(9)]
    public Quantity TargetOldQuantity { get; private set; }

    /// <summary>
    /// Nullable, so protobuf-net writes nothing for it when it is null, and reading such data
    /// leaves it null.
    /// </summary>
    [ProtoMember(10)]
    public CheckItem? TargetNewCheckItem { get; private set; }

    [ProtoMember(11)]
    public AuditLogMetadata AuditLogMetadata { get; private set; }

    [ProtoMember(12)]
    public DateTime SourceModified { get; set; }

    [ProtoMember(13)]
    public DateTime Timestamp { get; private set; }

    [ProtoMember(14)]
    public Incremental Incremental { get; private set; }

    /// <summary>
    /// protobuf-net writes the enum as its numeric value, so renumbering CheckActionTypes members
    /// would change how stored events are read.
    /// </summary>
    [ProtoMember(15)]
    public CheckActionTypes CheckActionType { get; private set; }

    /// <summary>
    /// Returns Version 1.3, where the other check item events here return 1.2.
    /// </summary>
    public Version GetDtoVersion()
    {
        return new Version(1, 3);
    }
}
