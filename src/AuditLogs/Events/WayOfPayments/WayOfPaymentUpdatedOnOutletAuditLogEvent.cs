/*
 * Records a change to a payment method's settings on one outlet, keeping the account id and
 * voucher tracking both before and after, alongside its name, enum type, tenant and audit
 * metadata. Each old value is paired with its new one in both the constructor and the tag order,
 * and tags 4 to 7 cover those pairs.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.WayOfPayments;

using System;
using Dtos;
using Enums;
using global::ProtoBuf;
using Newtonsoft.Json;
using ValueObjects;

[ProtoContract]
public class WayOfPaymentUpdatedOnOutletAuditLogEvent : IWayOfPaymentAuditLogEvent
{
    /// <summary>
    /// Old values come before new ones here, the opposite of the tax outlet update; both Guid?
    /// parameters and both VoucherTracking parameters share a type, so a swap compiles.
    /// </summary>
    [JsonConstructor]
    public WayOfPaymentUpdatedOnOutletAuditLogEvent(
        Guid wayOfPaymentId,
        Guid tenantId,
        Guid outletId,
        Guid? oldAccountId,
        VoucherTracking oldVoucherTracking,
        Guid? newAccountId,
        VoucherTracking newVoucherTracking,
        string paymentMethodName,
        PaymentMethodTypes paymentMethodType,
        AuditLogMetadata auditLogMetadata,
        DateTime sourceModified)
    {
        WayOfPaymentId = wayOfPaymentId;
        TenantId = tenantId;
        OutletId = outletId;
        OldAccountId = oldAccountId;
        OldVoucherTracking = oldVoucherTracking;
        NewAccountId = newAccountId;
        NewVoucherTracking = newVoucherTracking;
        PaymentMethodName = paymentMethodName;
        PaymentMethodType = paymentMethodType;
        AuditLogMetadata = auditLogMetadata;
        SourceModified = sourceModified;
    }

    private WayOfPaymentUpdatedOnOutletAuditLogEvent()
    {
    }

    [ProtoMember(1)]
    public Guid WayOfPaymentId { get; private set; }

    [ProtoMember(2)]
    public Guid TenantId { get; private set; }

    [ProtoMember(3)]
    public Guid OutletId { get; private set; }

    [ProtoMember(4)]
    public Guid? OldAccountId { get; private set; }
    
    [ProtoMember(5)]
    public VoucherTracking OldVoucherTracking { get; private set; }

    [ProtoMember(6)]
    public Guid? NewAccountId { get; private set; }
    
    [ProtoMember(7)]
    public VoucherTracking NewVoucherTracking { get; private set; }

    [ProtoMember(8)]
    public string PaymentMethodName { get; private set; }

    [ProtoMember(9)]
    public PaymentMethodTypes PaymentMethodType { get; private set; }

    [ProtoMember(10)]
    public AuditLogMetadata AuditLogMetadata { get; private set; }

    /// <summary>
    /// Unlike the other properties here, it has a public setter, so the timestamp may be changed
    /// after construction.
    /// </summary>
    [ProtoMember(11, Name = nameof(SourceModified))]
    public DateTime SourceModified { get; set; }

    /// <summary>
    /// Fixed at 1.1, matching the other way-of-payment events.
    /// </summary>
    public Version GetDtoVersion()
    {
        return new Version(1, 1);;
    }
}
