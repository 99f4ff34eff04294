/*
 * Records that a product group was detached from one outlet, keeping the group, outlet and tenant
 * ids, the group's name, an optional account id and the voucher tracking value. It mirrors
 * FeeRemovedFromOutletAuditLogEvent, but its tracking property is named VoucherTracking rather
 * than Tracking, which changes the JSON property name.
 */
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using MediatR;
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.ProductGroups;

[ProtoContract]
public class ProductGroupRemovedFromOutletAuditLogEvent : IProductGroupAuditLogEvent
{
    [JsonConstructor]
    public ProductGroupRemovedFromOutletAuditLogEvent(
        Guid productGroupId,
        Guid outletId,
        Guid tenantId,
        string name,
        Guid? accountId,
        VoucherTracking voucherTracking,
        AuditLogMetadata auditLogMetadata,
        DateTime sourceModified)
    {
        ProductGroupId = productGroupId;
        OutletId = outletId;
        TenantId = tenantId;
        Name = name;
        AccountId = accountId;
        VoucherTracking = voucherTracking;
        AuditLogMetadata = auditLogMetadata;
        SourceModified = sourceModified;
    }

    private ProductGroupRemovedFromOutletAuditLogEvent()
    {
    }

    [ProtoMember(1)]
    public Guid ProductGroupId { get; private set; }

    [ProtoMember(2)]
    public Guid OutletId { get; private set; }

    [ProtoMember(3)]
    public Guid TenantId { get; private set; }

    [ProtoMember(4)]
    public string Name { get; private set; }

    /// <summary>
    /// Null when no account id was passed.
    /// </summary>
    [ProtoMember(5)]
    public Guid? AccountId { get; private set; }

    [ProtoMember(6)]
    public VoucherTracking VoucherTracking { get; private set; }

    [ProtoMember(7)]
    public AuditLogMetadata AuditLogMetadata { get; private set; }

    /// <summary>
    /// Publicly settable, unlike the other properties.
    /// </summary>
    [ProtoMember(8)]
    public DateTime SourceModified { get; set; }

    public Version GetDtoVersion()
    {
        return new Version(1, 0);
    }
}
