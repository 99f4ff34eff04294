/*
 * Covers the removal of a tax from an outlet, with the same ids, optional account, voucher
 * tracking and tax value as the tax-added-to-outlet event, under the same tag numbers. Nothing
 * enforces that the two shapes stay aligned, since each class defines its own tags.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.Taxes;

using System;
using Dtos;
using global::ProtoBuf;
using Newtonsoft.Json;
using ValueObjects;

[ProtoContract]
public class TaxRemovedFromOutletAuditLogEvent : ITaxAuditLogEvent
{
    /// <summary>
    /// The three Guid parameters come first in a fixed order, and because they share a type, a
    /// misplaced tenant or outlet id is not caught by the compiler.
    /// </summary>
    [JsonConstructor]
    public TaxRemovedFromOutletAuditLogEvent(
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

    private TaxRemovedFromOutletAuditLogEvent()
    {
    }

    [ProtoMember(1)]
    public Guid TaxId { get; private set; }

    [ProtoMember(2)]
    public Guid TenantId { get; private set; }

    [ProtoMember(3)]
    public Guid OutletId { get; private set; }

    [ProtoMember(4)]
    public Guid? AccountId { get; private set; }
    
    [ProtoMember(5)]
    public VoucherTracking VoucherTracking { get; private set; }
    
    [ProtoMember(6)]
    public TaxValue TaxValue { get; private set; }

    [ProtoMember(7)]
    public AuditLogMetadata AuditLogMetadata { get; private set; }

    [ProtoMember(8, Name = nameof(SourceModified))]
    public DateTime SourceModified { get; set; }

    /// <summary>
    /// Returns 1.0 on every call.
    /// </summary>
    public Version GetDtoVersion()
    {
        return new Version(1, 0);
    }
}
