/*
 * Records a payment method being detached from an outlet, keeping its voucher tracking, optional
 * account id, name, enum type, tenant and audit metadata. JSON uses the marked constructor, and
 * protobuf-net fills the private setters by tags 1 to 9.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.WayOfPayments;

using System;
using Dtos;
using Enums;
using global::ProtoBuf;
using Newtonsoft.Json;
using ValueObjects;

[ProtoContract]
public class WayOfPaymentRemovedFromOutletAuditLogEvent : IWayOfPaymentAuditLogEvent
{
    /// <summary>
    /// voucherTracking comes before accountId here, the reverse of the tax outlet events, so named
    /// arguments avoid depending on that order.
    /// </summary>
    [JsonConstructor]
    public WayOfPaymentRemovedFromOutletAuditLogEvent(
        Guid wayOfPaymentId,
        Guid tenantId,
        Guid outletId,
        VoucherTracking voucherTracking,
        Guid? accountId,
        string paymentMethodName,
        PaymentMethodTypes paymentMethodType,
        AuditLogMetadata auditLogMetadata,
        DateTime sourceModified)
    {
        WayOfPaymentId = wayOfPaymentId;
        TenantId = tenantId;
        OutletId = outletId;
        VoucherTracking = voucherTracking;
        AccountId = accountId;
        PaymentMethodName = paymentMethodName;
        PaymentMethodType = paymentMethodType;
        AuditLogMetadata = auditLogMetadata;
        SourceModified = sourceModified;
    }

    private WayOfPaymentRemovedFromOutletAuditLogEvent()
    {
    }

    [ProtoMember(1)]
    public Guid WayOfPaymentId { get; private set; }

    [ProtoMember(2)]
    public Guid TenantId { get; private set; }

    [ProtoMember(3)]
    public Guid OutletId { get; private set; }
    
    /// <summary>
    /// In this class, tag 4 belongs to voucher tracking and tag 5 to the account id; tags are per
    /// class, so the opposite order in the tax events does not conflict.
    /// </summary>
    [ProtoMember(4)]
    public VoucherTracking VoucherTracking { get; private set; }

    [ProtoMember(5)]
    public Guid? AccountId { get; private set; }

    [ProtoMember(6)]
    public string PaymentMethodName { get; private set; }

    [ProtoMember(7)]
    public PaymentMethodTypes PaymentMethodType { get; private set; }

    [ProtoMember(8)]
    public AuditLogMetadata AuditLogMetadata { get; private set; }

    [ProtoMember(9, Name = nameof(SourceModified))]
    public DateTime SourceModified { get; set; }

    public Version GetDtoVersion()
    {
        return new Version(1, 1);;
    }
}
