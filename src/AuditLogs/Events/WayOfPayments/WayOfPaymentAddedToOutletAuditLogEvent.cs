/*
 * Audit record of a way of payment being attached to an outlet. It can be built in two ways.
 * Newtonsoft.Json uses the marked constructor, while protobuf-net uses the private parameterless
 * constructor and fills the numbered members. The ProtoMember numbers identify each field on the
 * wire, so reusing or renumbering them would misread data that is already stored.
 */
using ProtoBuf;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Newtonsoft.Json;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.WayOfPayments;

[ProtoContract]
public class WayOfPaymentAddedToOutletAuditLogEvent : IWayOfPaymentAuditLogEvent
{
    /// <summary>
    /// Json.NET matches these parameters to JSON properties by name, case-insensitively; a
    /// parameter with no matching JSON property is passed its default value.
    /// </summary>
    [JsonConstructor]
    public WayOfPaymentAddedToOutletAuditLogEvent(Guid wayOfPaymentId, Guid tenantId, Guid outletId,
        VoucherTracking voucherTracking, Guid? accountId, string paymentMethodName,
        PaymentMethodTypes paymentMethodType, AuditLogMetadata auditLogMetadata, DateTime sourceModified)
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
    
    private WayOfPaymentAddedToOutletAuditLogEvent() { }  // Constructor for ProtoBuf serialization

    [ProtoMember(1)]
    public Guid WayOfPaymentId { get; private set; }

    [ProtoMember(2)]
    public Guid TenantId { get; private set; }

    [ProtoMember(3)]
    public Guid OutletId { get; private set; }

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

    /// <summary>
    /// Unlike the other members this setter is public, so SourceModified can still be changed after
    /// the event is constructed.
    /// </summary>
    [ProtoMember(9)]
    public DateTime SourceModified { get; set; }

    /// <summary>
    /// Returns a new Version instance on every call, so compare results by value rather than by
    /// reference.
    /// </summary>
    public Version GetDtoVersion()
    {
        return new Version(1, 1);
    }
}
