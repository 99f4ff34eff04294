/*
 * Records the deletion of a tax, keeping its last value and a collection of outlet ids alongside
 * the tenant and audit metadata. Newtonsoft.Json rebuilds it through the marked constructor and
 * protobuf-net through the private one.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.Taxes;

using System;
using System.Collections.Generic;
using Dtos;
using global::ProtoBuf;
using Newtonsoft.Json;
using ValueObjects;

[ProtoContract]
public class TaxDeletedAuditLogEvent : ITaxAuditLogEvent
{
    [JsonConstructor]
    public TaxDeletedAuditLogEvent(
        Guid taxId,
        Guid tenantId,
        TaxValue taxValue,
        IReadOnlyCollection<Guid> outletIds,
        AuditLogMetadata auditLogMetadata,
        DateTime sourceModified)
    {
        TaxId = taxId;
        TenantId = tenantId;
        TaxValue = taxValue;
        OutletIds = outletIds;
        AuditLogMetadata = auditLogMetadata;
        SourceModified = sourceModified;
    }

    private TaxDeletedAuditLogEvent()
    {
    }

    [ProtoMember(1)]
    public Guid TaxId { get; private set; }

    [ProtoMember(2)]
    public Guid TenantId { get; private set; }

    [ProtoMember(3)]
    public TaxValue TaxValue { get; private set; }

    /// <summary>
    /// protobuf-net writes no elements for an empty collection, so after reading, this property may
    /// come back as null rather than empty.
    /// </summary>
    [ProtoMember(4)]
    public IReadOnlyCollection<Guid> OutletIds { get; private set; }

    [ProtoMember(5)]
    public AuditLogMetadata AuditLogMetadata { get; private set; }

    [ProtoMember(6, Name = nameof(SourceModified))]
    public DateTime SourceModified { get; set; }

    public Version GetDtoVersion()
    {
        return new Version(1, 0);
    }
}
