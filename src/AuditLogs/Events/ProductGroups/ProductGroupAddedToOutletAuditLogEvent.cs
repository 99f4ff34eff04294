/*
 * Carries what is recorded when a product group is added to an outlet: ids, name, an optional
 * account, voucher tracking and audit metadata. Newtonsoft.Json builds it through the marked
 * constructor, while protobuf-net uses the private one and then sets each property by its tag.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.ProductGroups;

using System;
using Dtos;
using global::ProtoBuf;
using Newtonsoft.Json;
using ValueObjects;

[ProtoContract]
public class ProductGroupAddedToOutletAuditLogEvent : IProductGroupAuditLogEvent
{
    /// <summary>
    /// JSON property names are matched to these parameter names, so renaming a parameter leaves
    /// that value at its default when existing JSON is read.
    /// </summary>
    [JsonConstructor]
    public ProductGroupAddedToOutletAuditLogEvent(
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

    private ProductGroupAddedToOutletAuditLogEvent()
    {
    }

    /// <summary>
    /// The tag number identifies this field in the binary form, so changing it makes older payloads
    /// unreadable for this member.
    /// </summary>
    [ProtoMember(1)]
    public Guid ProductGroupId { get; private set; }

    [ProtoMember(2)]
    public Guid OutletId { get; private set; }

    [ProtoMember(3)]
    public Guid TenantId { get; private set; }

    [ProtoMember(4)]
    public string Name { get; private set; }

    [ProtoMember(5)]
    public Guid? AccountId { get; private set; }
    
    [ProtoMember(6)]
    public VoucherTracking VoucherTracking { get; private set; }
    
    [ProtoMember(7)]
    public AuditLogMetadata AuditLogMetadata { get; private set; }

    [ProtoMember(8, Name = nameof(SourceModified))]
    public DateTime SourceModified { get; set; }

    public Version GetDtoVersion()
    {
        return new Version(1, 0);
    }
}
