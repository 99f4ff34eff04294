/*
 * Records the deletion of a product group, keeping its name and the ids of the outlets it belonged
 * to inside the event. It is read from JSON through the marked constructor and from protobuf
 * through the private one.
 */
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using MediatR;
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.ProductGroups;

[ProtoContract]
public class ProductGroupDeletedAuditLogEvent : IProductGroupAuditLogEvent
{
    [JsonConstructor]
    public ProductGroupDeletedAuditLogEvent(
        Guid productGroupId,
        Guid tenantId,
        string name,
        IReadOnlyCollection<Guid> outletIds,
        AuditLogMetadata auditLogMetadata,
        DateTime sourceModified)
    {
        ProductGroupId = productGroupId;
        TenantId = tenantId;
        Name = name;
        // Keeps the caller's collection reference instead of copying it, so changes to a mutable
        // source show through.
        OutletIds = outletIds;
        AuditLogMetadata = auditLogMetadata;
        SourceModified = sourceModified;
    }

    private ProductGroupDeletedAuditLogEvent()
    {
    }

    [ProtoMember(1)]
    public Guid ProductGroupId { get; private set; }

    [ProtoMember(2)]
    public Guid TenantId { get; private set; }

    [ProtoMember(3)]
    public string Name { get; private set; }

    /// <summary>
    /// Tag 4 here sits between Name and the metadata; stored data relies on that number.
    /// </summary>
    [ProtoMember(4)]
    public IReadOnlyCollection<Guid> OutletIds { get; private set; }

    [ProtoMember(5)]
    public AuditLogMetadata AuditLogMetadata { get; private set; }

    [ProtoMember(6)]
    public DateTime SourceModified { get; set; }

    public Version GetDtoVersion()
    {
        return new Version(1, 0);
    }
}
