/*
 * Records the cancellation of a payment on a check as an audit event. It identifies the payment by
 * CheckPaymentId and stores it with the check, outlet, user, client, sales location, items and
 * audit metadata. Newtonsoft.Json builds it through the annotated constructor, and protobuf-net
 * through the private empty one, matching properties by tag.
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
public class CheckPaymentCanceledAuditLogEvent : ICheckAuditLogEvent
{
    /// <summary>
    /// No argument is checked, so a null items list or salesLocation is stored as given.
    /// </summary>
    [JsonConstructor]
    public CheckPaymentCanceledAuditLogEvent(
        Guid outletId,
        Guid checkId,
        Guid tenantUserId,
        Guid checkPaymentId,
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
        CheckPaymentId = checkPaymentId;
        ClientId = clientId;
        SalesLocation = salesLocation;
        Items = items;
        AuditLogMetadata = auditLogMetadata;
        SourceModified = sourceModified;
        Timestamp = timestamp;
        Incremental = incremental;
    }


    /// <summary>
    /// Exists for protobuf-net. Keeping it private leaves the full constructor as the way to build
    /// a populated event in code.
    /// </summary>
    CheckPaymentCanceledAuditLogEvent() { }

    [ProtoMember(1)]
    public Guid OutletId { get; private set; }

    [ProtoMember(2)]
    public Guid CheckId { get; private set; }

    [ProtoMember(3)]
    public Guid TenantUserId { get; private set; }

    /// <summary>
    /// Tag 4 carries the payment id. These tags must stay fixed for stored protobuf data to decode
    /// correctly.
    /// </summary>
    [ProtoMember(4)]
    public Guid CheckPaymentId { get; private set; }

    [ProtoMember(5)]
    public Guid? ClientId { get; private set; }

    [ProtoMember(6)]
    public SalesLocationInfoWithName SalesLocation { get; private set; }

    [ProtoMember(7)]
    public List<CheckItem> Items { get; private set; }

    [ProtoMember(8)]
    public AuditLogMetadata AuditLogMetadata { get; private set; }

    /// <summary>
    /// Publicly settable, unlike the other properties.
    /// </summary>
    [ProtoMember(9)]
    public DateTime SourceModified { get; set; }

    [ProtoMember(10)]
    public DateTime Timestamp { get; private set; }

    [ProtoMember(11)]
    public Incremental Incremental { get; private set; }

    /// <summary>
    /// Returns 1.0, a lower version than the other check events here.
    /// </summary>
    public Version GetDtoVersion() => new Version(1, 0);
}
