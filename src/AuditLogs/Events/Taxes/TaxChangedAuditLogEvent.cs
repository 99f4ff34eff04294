/*
 * Records a change of a tax's value from old to new, along with a collection of outlet ids, the
 * tenant and audit metadata. Construction does no checks, and each argument is stored as given.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.Taxes;

using System;
using System.Collections.Generic;
using Dtos;
using global::ProtoBuf;
using Newtonsoft.Json;
using ValueObjects;

[ProtoContract]
public class TaxChangedAuditLogEvent : ITaxAuditLogEvent
{
    /// <summary>
    /// newTaxValue comes before oldTaxValue and both are TaxValue, so positional callers must keep
    /// that order; a swap compiles and inverts the recorded change.
    /// </summary>
    [JsonConstructor]
    public TaxChangedAuditLogEvent(
        Guid taxId,
        Guid tenantId,
        TaxValue newTaxValue,
        TaxValue oldTaxValue,
        IReadOnlyCollection<Guid> outletIds,
        AuditLogMetadata auditLogMetadata,
        DateTime sourceModified)
    {
        TaxId = taxId;
        TenantId = tenantId;
        NewTaxValue = newTaxValue;
        OldTaxValue = oldTaxValue;
        OutletIds = outletIds;
        AuditLogMetadata = auditLogMetadata;
        SourceModified = sourceModified;
    }

    private TaxChangedAuditLogEvent()
    {
    }

    [ProtoMember(1)]
    public Guid TaxId { get; private set; }

    [ProtoMember(2)]
    public Guid TenantId { get; private set; }

    [ProtoMember(3)]
    public TaxValue NewTaxValue { get; private set; }

    [ProtoMember(4)]
    public TaxValue OldTaxValue { get; private set; }

    /// <summary>
    /// Holds the collection reference the constructor received; a null or empty collection is kept
    /// as is.
    /// </summary>
    [ProtoMember(5)]
    public IReadOnlyCollection<Guid> OutletIds { get; private set; }

    [ProtoMember(6)]
    public AuditLogMetadata AuditLogMetadata { get; private set; }

    [ProtoMember(7, Name = nameof(SourceModified))]
    public DateTime SourceModified { get; set; }

    public Version GetDtoVersion()
    {
        return new Version(1, 0);
    }
}
