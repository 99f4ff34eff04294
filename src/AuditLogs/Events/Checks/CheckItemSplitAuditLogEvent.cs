/*
 * Records that a check item was split, keeping OriginalItem next to the resulting Items list along
 * with the check, outlet, user, optional client and sales location. It has no action type and no
 * parent or target check ids, so its tags run only to 11.
 */
using Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Models.Checks;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.Checks;

[ProtoContract]
public class CheckItemSplitAuditLogEvent : ICheckAuditLogEvent
{
    /// <summary>
    /// Each argument is assigned as given, so a null originalItem or items is stored as null.
    /// </summary>
    [JsonConstructor]
    public CheckItemSplitAuditLogEvent(
        Guid? clientId,
        Guid checkId,
        Guid outletId,
        Guid tenantUserId,
        SalesLocationInfoWithName salesLocation,
        List<CheckItem> items,
        CheckItem originalItem,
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
        OriginalItem = originalItem;
        AuditLogMetadata = auditLogMetadata;
        SourceModified = sourceModified;
        Timestamp = timestamp;
        Incremental = incremental;
    }


    /// <summary>
    /// Lets protobuf-net create an empty instance before it fills the tagged properties.
    /// </summary>
    CheckItemSplitAuditLogEvent() { }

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

    /// <summary>
    /// What matters is that tag 7 stays the same; protobuf-net ignores the order in which
    /// properties are declared.
    /// </summary>
    [ProtoMember(7)]
    public CheckItem OriginalItem { get; private set; }

    [ProtoMember(8)]
    public AuditLogMetadata AuditLogMetadata { get; private set; }

    /// <summary>
    /// Public setter, so this value can be reassigned after construction.
    /// </summary>
    [ProtoMember(9)]
    public DateTime SourceModified { get; set; }

    [ProtoMember(10)]
    public DateTime Timestamp { get; private set; }

    [ProtoMember(11)]
    public Incremental Incremental { get; private set; }

    /// <summary>
    /// Always returns 1.2.
    /// </summary>
    public Version GetDtoVersion() => new Version(1, 2);
}
