/*
 * Records a tax being attached to an outlet, with the tax value, an optional account id, voucher
 * tracking and audit metadata. It is filled either through the JSON constructor or by protobuf-net
 * through the private constructor and tags 1 to 8.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.Taxes;

using System;
using Dtos;
using global::ProtoBuf;
using Newtonsoft.Json;
using ValueObjects;

[ProtoContract]
public class TaxAddedToOutletAuditLogEvent : ITaxAuditLogEvent
{
    [JsonConstructor]
    public TaxAddedToOutletAuditLogEvent(
        Guid taxId,
        Guid tenantId,
        Guid outletId,
        Guid? accountId,
        VoucherTracking voucherTracking,
        TaxValue taxValue,
        AuditLogMetadata auditLogMetadata,
        DateTime sourceModified)
    {
        TaxId = taxId;
        TenantId = tenantId;
        OutletId = outletId;
        AccountId = accountId;
        VoucherTracking = voucherTracking;
        TaxValue = taxValue;
        AuditLogMetadata = auditLogMetadata;
        SourceModified = sourceModified;
    }
        
    private TaxAddedToOutletAuditLogEvent()
    {
    }

    [ProtoMember(1)]
    public Guid TaxId { get; private set; }

    [ProtoMember(2)]
    public Guid TenantId { get; private set; }

    [ProtoMember(3)]
    public Guid OutletId { get; private set; }

    /// <summary>
    /// A null account id is not written to the binary form and reads back as null.
    /// </summary>
    [ProtoMember(4)]
    public Guid? AccountId { get; private set; }

    [ProtoMember(5)]
    public VoucherTracking VoucherTracking { get; private set; }

    [ProtoMember(6)]
    public TaxValue TaxValue { get; private set; }

    [ProtoMember(7)]
    public AuditLogMetadata AuditLogMetadata { get; private set; }
        
    /// <summary>
    /// This is the only property here with a public setter, so it can be changed after
    /// construction.
    /// </summary>
    [ProtoMember(8, Name = nameof(SourceModified))]
    public DateTime SourceModified { get; set; }

    public Version GetDtoVersion()
    {
        return new Version(1, 0);
    }
}
