/*
 * Records the creation of a tax with its value, tenant and audit metadata, in a shape that both
 * Newtonsoft.Json and protobuf-net can read.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.Taxes;

using System;
using Dtos;
using global::ProtoBuf;
using Newtonsoft.Json;
using ValueObjects;

[ProtoContract]
public class TaxCreatedAuditLogEvent : ITaxAuditLogEvent
{
    [JsonConstructor]
    public TaxCreatedAuditLogEvent(
        Guid taxId,
        Guid tenantId,
        TaxValue taxValue,
        AuditLogMetadata auditLogMetadata,
        DateTime sourceModified)
    {
        TaxId = taxId;
        TenantId = tenantId;
        TaxValue = taxValue;
        AuditLogMetadata = auditLogMetadata;
        SourceModified = sourceModified;
    }

    private TaxCreatedAuditLogEvent()
    {
    }

    [ProtoMember(1)]
    public Guid TaxId { get; private set; }

    [ProtoMember(2)]
    public Guid TenantId { get; private set; }

    [ProtoMember(3)]
    public TaxValue TaxValue { get; private set; }

    [ProtoMember(4)]
    public AuditLogMetadata AuditLogMetadata { get; private set; }

    /// <summary>
    /// protobuf-net reads and writes this property by tag 5; the Name only labels the member in
    /// generated schemas.
    /// </summary>
    [ProtoMember(5, Name = nameof(SourceModified))]
    public DateTime SourceModified { get; set; }

    /// <summary>
    /// Fixed at 1.0; it is a method rather than a tagged property, so it is not itself serialized.
    /// </summary>
    public Version GetDtoVersion()
    {
        return new Version(1, 0);
    }
}
