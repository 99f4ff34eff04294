/*
 * Records the creation of a fee for a tenant, keeping its id, name, tax-inclusive amount and sort
 * position along with the audit metadata and the source modification time. It is rebuilt from JSON
 * through the marked constructor and from protobuf through the private constructor and the
 * numbered members.
 */
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using MediatR;
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.Fees;

[ProtoContract]
public class FeeCreatedAuditLogEvent : IFeeAuditLogEvent
{
    [JsonConstructor]
    public FeeCreatedAuditLogEvent(
        Guid feeId,
        Guid tenantId,
        string name,
        Money amountInclTax,
        SortPosition position,
        AuditLogMetadata auditLogMetadata,
        DateTime sourceModified)
    {
        FeeId = feeId;
        TenantId = tenantId;
        Name = name;
        Position = position;
        AmountInclTax = amountInclTax;
        AuditLogMetadata = auditLogMetadata;
        SourceModified = sourceModified;
    }

    private FeeCreatedAuditLogEvent()
    {
    }

    [ProtoMember(1)]
    public Guid FeeId { get; private set; }

    [ProtoMember(2)]
    public Guid TenantId { get; private set; }

    [ProtoMember(3)]
    public string Name { get; private set; }

    /// <summary>
    /// Tags do not follow constructor order: Position has tag 4 and AmountInclTax tag 5, though the
    /// constructor takes the amount first.
    /// </summary>
    [ProtoMember(4)]
    public SortPosition Position { get; private set; }

    [ProtoMember(5)]
    public Money AmountInclTax { get; private set; }

    [ProtoMember(6)]
    public AuditLogMetadata AuditLogMetadata { get; private set; }

    [ProtoMember(7)]
    public DateTime SourceModified { get; set; }

    /// <summary>
    /// Reports the serialized shape as version 1.0, the same value the other audit events here
    /// return.
    /// </summary>
    public Version GetDtoVersion()
    {
        return new Version(1, 0);
    }
}
