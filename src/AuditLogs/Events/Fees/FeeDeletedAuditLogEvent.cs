/*
 * Records the deletion of a fee, keeping its name, sort position and the ids of the outlets it was
 * linked to inside the event. The marked constructor serves JSON reading and the private one
 * serves protobuf-net.
 */
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using MediatR;
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.Fees;

[ProtoContract]
public class FeeDeletedAuditLogEvent : IFeeAuditLogEvent
{
    [JsonConstructor]
    public FeeDeletedAuditLogEvent(
        Guid feeId,
        Guid tenantId,
        string name,
        SortPosition position,
        IReadOnlyCollection<Guid> outletIds,
        AuditLogMetadata auditLogMetadata,
        DateTime sourceModified)
    {
        FeeId = feeId;
        TenantId = tenantId;
        Name = name;
        Position = position;
        // The collection reference is stored as passed, so later changes the caller makes to a
        // mutable collection show through OutletIds.
        OutletIds = outletIds;
        AuditLogMetadata = auditLogMetadata;
        SourceModified = sourceModified;
    }

    private FeeDeletedAuditLogEvent()
    {
    }

    [ProtoMember(1)]
    public Guid FeeId { get; private set; }

    [ProtoMember(2)]
    public Guid TenantId { get; private set; }

    [ProtoMember(3)]
    public string Name { get; private set; }

    [ProtoMember(4)]
    public SortPosition Position { get; private set; }

    /// <summary>
    /// An empty collection is a valid value here; the constructor does not check the outlet ids.
    /// </summary>
    [ProtoMember(5)]
    public IReadOnlyCollection<Guid> OutletIds { get; private set; }

    [ProtoMember(6)]
    public AuditLogMetadata AuditLogMetadata { get; private set; }

    [ProtoMember(7)]
    public DateTime SourceModified { get; set; }

    public Version GetDtoVersion()
    {
        return new Version(1, 0);
    }
}
