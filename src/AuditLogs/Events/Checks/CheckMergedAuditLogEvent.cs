/*
 * Records a check merge as an audit event, storing both CheckId and SourceCheckId and two sales
 * locations, SalesLocation and SalesLocationFrom, along with items, client, action type and
 * metadata. UsedImplicitly tells JetBrains code analysis not to report the type as unused.
 * Newtonsoft.Json builds it through the annotated constructor, and protobuf-net through the
 * private one.
 */
using Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Models.Checks;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using JetBrains.Annotations;
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.Checks;

[ProtoContract]
[UsedImplicitly]
public class CheckMergedAuditLogEvent : ICheckAuditLogEvent
{
    /// <summary>
    /// The last two parameters, checkActionType and salesLocationFrom, also have the highest tags,
    /// 12 and 13. Newtonsoft.Json binds by name, so their position in the list does not matter for
    /// JSON.
    /// </summary>
    [JsonConstructor]
    public CheckMergedAuditLogEvent(
        Guid outletId,
        Guid tenantUserId,
        Guid checkId,
        Guid sourceCheckId,
        Guid? clientId,
        SalesLocationInfoWithName salesLocation,
        List<CheckItem> items,
        AuditLogMetadata auditLogMetadata,
        DateTime sourceModified,
        DateTime timestamp,
        Incremental incremental,
        CheckActionTypes checkActionType,
        SalesLocationInfoWithName salesLocationFrom
    )
    {
        OutletId = outletId;
        TenantUserId = tenantUserId;
        CheckId = checkId;
        SourceCheckId = sourceCheckId;
        ClientId = clientId;
        SalesLocation = salesLocation;
        Items = items;
        AuditLogMetadata = auditLogMetadata;
        SourceModified = sourceModified;
        Timestamp = timestamp;
        Incremental = incremental;
        CheckActionType = checkActionType;
        SalesLocationFrom = salesLocationFrom;
    }

    /// <summary>
    /// protobuf-net needs this parameterless constructor. It is private, so other code must supply
    /// every value through the public constructor.
    /// </summary>
    CheckMergedAuditLogEvent() { }

    [ProtoMember(1)]
    public Guid OutletId { get; private set; }

    [ProtoMember(2)]
    public Guid TenantUserId { get; private set; }

    [ProtoMember(3)]
    public Guid CheckId { get; private set; }

    [ProtoMember(4)]
    public Guid SourceCheckId { get; private set; }

    [ProtoMember(5)]
    public Guid? ClientId { get; private set; }

    [ProtoMember(6)]
    public SalesLocationInfoWithName SalesLocation { get; private set; }

    [ProtoMember(7)]
    public List<CheckItem> Items { get; private set; }

    [ProtoMember(8)]
    public AuditLogMetadata AuditLogMetadata { get; private set; }

    [ProtoMember(9)]
    public DateTime SourceModified { get; private set; }

    [ProtoMember(10)]
    public DateTime Timestamp { get; private set; }

    [ProtoMember(11)]
    public Incremental Incremental { get; private set; }

    /// <summary>
    /// This property is named CheckActionType, while the item events use ActionType, so JSON or
    /// code that reads one name will not find the other.
    /// </summary>
    [ProtoMember(12)]
    public CheckActionTypes CheckActionType { get; private set; }

    [ProtoMember(13)]
    public SalesLocationInfoWithName SalesLocationFrom { get; private set; }

    /// <summary>
    /// Returns 1.4, a higher version than the other check events here.
    /// </summary>
    public Version GetDtoVersion() => new Version(1, 4);
}
