/*
 * Records that a voucher basis was published at an outlet under a voucher number, with audit
 * metadata. Unlike the other events here, it carries no tenant id.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.VoucherBases;

using System;
using Dtos;
using global::ProtoBuf;
using Newtonsoft.Json;
using ValueObjects;

[ProtoContract]
public class VoucherBasisPublishedAuditLogEvent : IAuditLogEvent
{
    [JsonConstructor]
    public VoucherBasisPublishedAuditLogEvent(
        Guid voucherBasisId,
        Guid outletId,
        long voucherNumber,
        AuditLogMetadata auditLogMetadata,
        DateTime sourceModified)
    {
        VoucherBasisId = voucherBasisId;
        OutletId = outletId;
        VoucherNumber = voucherNumber;
        AuditLogMetadata = auditLogMetadata;
        SourceModified = sourceModified;
    }
        
    private VoucherBasisPublishedAuditLogEvent()
    {
    }

    [ProtoMember(1)]
    public Guid VoucherBasisId { get; private set; }

    [ProtoMember(2)]
    public Guid OutletId { get; private set; }

    /// <summary>
    /// A 64-bit value that protobuf-net writes as a variable-length integer, so small numbers take
    /// few bytes.
    /// </summary>
    [ProtoMember(3)]
    public long VoucherNumber { get; private set; }

    [ProtoMember(4)]
    public AuditLogMetadata AuditLogMetadata { get; private set; }
        
    [ProtoMember(5, Name = nameof(SourceModified))]
    public DateTime SourceModified { get; set; }

    /// <summary>
    /// Returns a fixed 1.0, whatever the field values are.
    /// </summary>
    public Version GetDtoVersion()
    {
        return new Version(1, 0);
    }
}
