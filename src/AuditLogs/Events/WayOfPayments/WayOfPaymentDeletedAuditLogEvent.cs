/*
 * Records the deletion of a payment method, with its name, its enum type, a collection of outlet
 * ids, the tenant and audit metadata. It is built from JSON through the marked constructor or by
 * protobuf-net through the private constructor.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.WayOfPayments;

using System;
using System.Collections.Generic;
using Dtos;
using Enums;
using global::ProtoBuf;
using Newtonsoft.Json;
using ValueObjects;

[ProtoContract]
public class WayOfPaymentDeletedAuditLogEvent : IWayOfPaymentAuditLogEvent
{
    [JsonConstructor]
    public WayOfPaymentDeletedAuditLogEvent(
        Guid wayOfPaymentId,
        Guid tenantId,
        IReadOnlyCollection<Guid> outletIds,
        string paymentMethodName,
        PaymentMethodTypes paymentMethodType,
        AuditLogMetadata auditLogMetadata,
        DateTime sourceModified)
    {
        WayOfPaymentId = wayOfPaymentId;
        TenantId = tenantId;
        OutletIds = outletIds;
        PaymentMethodName = paymentMethodName;
        PaymentMethodType = paymentMethodType;
        AuditLogMetadata = auditLogMetadata;
        SourceModified = sourceModified;
    }

    private WayOfPaymentDeletedAuditLogEvent()
    {
    }

    [ProtoMember(1)]
    public Guid WayOfPaymentId { get; private set; }

    [ProtoMember(2)]
    public Guid TenantId { get; private set; }

    /// <summary>
    /// Kept exactly as given, since the constructor makes no null check.
    /// </summary>
    [ProtoMember(3)]
    public IReadOnlyCollection<Guid> OutletIds { get; private set; }

    [ProtoMember(4)]
    public string PaymentMethodName { get; private set; }

    /// <summary>
    /// protobuf-net stores the enum by its numeric value, so renumbering PaymentMethodTypes members
    /// changes how stored events are read.
    /// </summary>
    [ProtoMember(5)]
    public PaymentMethodTypes PaymentMethodType { get; private set; }

    [ProtoMember(6)]
    public AuditLogMetadata AuditLogMetadata { get; private set; }

    [ProtoMember(7, Name = nameof(SourceModified))]
    public DateTime SourceModified { get; set; }

    /// <summary>
    /// Reports 1.1, not the 1.0 used by the tax and product events.
    /// </summary>
    public Version GetDtoVersion()
    {
        return new Version(1, 1);
    }
}
