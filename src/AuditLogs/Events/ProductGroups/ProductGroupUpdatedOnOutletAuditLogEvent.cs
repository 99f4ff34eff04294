/*
 * Records a product group change on one outlet as before-and-after pairs of the account id and
 * voucher tracking value, together with the group, outlet and tenant ids and the group name. The
 * name appears once because only outlet-level settings change in this event. It shares the
 * ProductGroupRemovedFromOutletAuditLogEvent ordering of tags 1 to 4, and it is read from JSON
 * through the marked constructor or from protobuf through the private one.
 */
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using MediatR;
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.ProductGroups;

[ProtoContract]
public class ProductGroupUpdatedOnOutletAuditLogEvent : IProductGroupAuditLogEvent
{
    [JsonConstructor]
    public ProductGroupUpdatedOnOutletAuditLogEvent(
        Guid productGroupId,
        Guid outletId,
        Guid tenantId,
        string name,
        Guid? oldAccountId,
        VoucherTracking oldVoucherTracking,
        Guid? newAccountId,
        VoucherTracking newVoucherTracking,
        AuditLogMetadata auditLogMetadata,
        DateTime sourceModified)
    {
        ProductGroupId = productGroupId;
        OutletId = outletId;
        TenantId = tenantId;
        Name = name;
        // Either account id may be null, which lets the event show an account being set or
        // cleared.
        OldAccountId = oldAccountId;
        OldVoucherTracking = oldVoucherTracking;
        NewAccountId = newAccountId;
        NewVoucherTracking = newVoucherTracking;
        AuditLogMetadata = auditLogMetadata;
        SourceModified = sourceModified;
    }

    private ProductGroupUpdatedOnOutletAuditLogEvent()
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
    /// Tags 5 to 8 pair each old value with its new value: 5 and 7 for account ids, 6 and 8 for
    /// tracking.
    /// </summary>
    [ProtoMember(5)]
    public Guid? OldAccountId { get; private set; }

    [ProtoMember(6)]
    public VoucherTracking OldVoucherTracking { get; private set; }

    [ProtoMember(7)]
    public Guid? NewAccountId { get; private set; }

    [ProtoMember(8)]
    public VoucherTracking NewVoucherTracking { get; private set; }

    [ProtoMember(9)]
    public AuditLogMetadata AuditLogMetadata { get; private set; }

    /// <summary>
    /// Publicly settable, unlike every other property here.
    /// </summary>
    [ProtoMember(10)]
    public DateTime SourceModified { get; set; }

    /// <summary>
    /// Returns 1.0 like the other audit events shown.
    /// </summary>
    public Version GetDtoVersion()
    {
        return new Version(1, 0);
    }
}
