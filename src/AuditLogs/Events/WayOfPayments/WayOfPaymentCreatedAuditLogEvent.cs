/*
 * Audit record of a way of payment being created, holding the tenant, name, type, metadata and
 * source timestamp, with the same JSON and protobuf construction paths as the outlet event. It has
 * no outlet, voucher or account fields, so the same properties carry different ProtoMember numbers
 * than in that event.
 */
using ProtoBuf;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using Newtonsoft.Json;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.WayOfPayments;

[ProtoContract]
public class WayOfPaymentCreatedAuditLogEvent : IWayOfPaymentAuditLogEvent
{
    [JsonConstructor]
    public WayOfPaymentCreatedAuditLogEvent(Guid wayOfPaymentId, Guid tenantId, string paymentMethodName,
        PaymentMethodTypes paymentMethodType, AuditLogMetadata auditLogMetadata, DateTime sourceModified)
    {
        WayOfPaymentId = wayOfPaymentId;
        TenantId = tenantId;
        PaymentMethodName = paymentMethodName;
        PaymentMethodType = paymentMethodType;
        AuditLogMetadata = auditLogMetadata;
        SourceModified = sourceModified;
    }
    
    private WayOfPaymentCreatedAuditLogEvent() { }  // Constructor for ProtoBuf serialization

    [ProtoMember(1)]
    public Guid WayOfPaymentId { get; private set; }

    [ProtoMember(2)]
    public Guid TenantId { get; private set; }

    [ProtoMember(3)]
    public string PaymentMethodName { get; private set; }

    [ProtoMember(4)]
    public PaymentMethodTypes PaymentMethodType { get; private set; }

    [ProtoMember(5)]
    public AuditLogMetadata AuditLogMetadata { get; private set; }

    /// <summary>
    /// This is the only public setter, so it is the only value that can be changed after
    /// construction; the other properties are set only through the constructors or by
    /// deserializers.
    /// </summary>
    [ProtoMember(6)]
    public DateTime SourceModified { get; set; }

    public Version GetDtoVersion()
    {
        return new Version(1, 1);
    }
}
