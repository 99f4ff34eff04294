/*
 * Records a per-outlet tax setting change, keeping the old and new account ids and the old and new
 * voucher tracking together with a single tax value. JSON builds it through the constructor, and
 * protobuf-net through the private constructor and tags 1 to 10.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.Taxes;

using System;
using Dtos;
using global::ProtoBuf;
using Newtonsoft.Json;
using ValueObjects;

[ProtoContract]
public class TaxUpdatedOnOutletAuditLogEvent : ITaxAuditLogEvent
{
    /// <summary>
    /// Here each new value comes before its old one, whereas the way-of-payment outlet update takes
    /// old before new; paired parameters share a type, so a swap still compiles.
    /// </summary>
    [JsonConstructor]
    public TaxUpdatedOnOutletAuditLogEvent(
        Guid taxId,
        Guid tenantId,
        Guid outletId,
        Guid? newAccountId,
        Guid? oldAccountId,
        VoucherTracking newVoucherTracking,
        VoucherTracking oldVoucherTracking,
        TaxValue taxValue,
        AuditLogMetadata auditLogMetadata,
        DateTime sourceModified)
    {
        TaxId = taxId;
        TenantId = tenantId;
        OutletId = outletId;
        NewAccountId = newAccountId;
        OldAccountId = oldAccountId;
        NewVoucherTracking = newVoucherTracking;
        OldVoucherTracking = oldVoucherTracking;
        TaxValue = taxValue;
        AuditLogMetadata = auditLogMetadata;
        SourceModified = sourceModified;
    }

    private TaxUpdatedOnOutletAuditLogEvent()
    {
    }

    [ProtoMember(1)]
    public Guid TaxId { get; private set; }

    [ProtoMember(2)]
    public Guid TenantId { get; private set; }

    [ProtoMember(3)]
    public Guid OutletId { get; private set; }

    /// <summary>
    /// A null id is left out of the binary form and reads back as null.
    /// </summary>
    [ProtoMember(4)]
    public Guid? NewAccountId { get; private set; }

    [ProtoMember(5)]
    public Guid? OldAccountId { get; private set; }
    
    [ProtoMember(6)]
    public VoucherTracking NewVoucherTracking { get; private set; }
    
    [ProtoMember(7)]
    public VoucherTracking OldVoucherTracking { get; private set; }

    [ProtoMember(8)]
    public TaxValue TaxValue { get; private set; }

    [ProtoMember(9)]
    public AuditLogMetadata AuditLogMetadata { get; private set; }

    [ProtoMember(10, Name = nameof(SourceModified))]
    public DateTime SourceModified { get; set; }

    public Version GetDtoVersion()
    {
        return new Version(1, 0);
    }
}
