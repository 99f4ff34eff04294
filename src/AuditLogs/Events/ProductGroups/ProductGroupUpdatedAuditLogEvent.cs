/*
 * Records a tenant-level change to a product group as a before-and-after pair of names, the tax
 * ids added and removed, and the outlets the group is on. Serializers read it through the marked
 * constructor for JSON or the private constructor for protobuf.
 */
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using MediatR;
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.ProductGroups;

[ProtoContract]
public class ProductGroupUpdatedAuditLogEvent : IProductGroupAuditLogEvent
{
    [JsonConstructor]
    public ProductGroupUpdatedAuditLogEvent(
        Guid productGroupId,
        Guid tenantId,
        string oldName,
        string newName,
        ICollection<Guid> addedTaxIds,
        ICollection<Guid> removedTaxIds,
        IReadOnlyCollection<Guid> outletIds,
        AuditLogMetadata auditLogMetadata,
        DateTime sourceModified)
    {
        ProductGroupId = productGroupId;
        TenantId = tenantId;
        // Both names are stored even when they are equal, so an unchanged name shows up as
        // identical old and new values.
        OldName = oldName;
        NewName = newName;
        // Both tax id collections keep the references passed in; ICollection exposes Add and
        // Remove, so anyone holding this event can change their contents.
        AddedTaxIds = addedTaxIds;
        RemovedTaxIds = removedTaxIds;
        OutletIds = outletIds;
        AuditLogMetadata = auditLogMetadata;
        SourceModified = sourceModified;
    }

    private ProductGroupUpdatedAuditLogEvent()
    {
    }

    [ProtoMember(1)]
    public Guid ProductGroupId { get; private set; }

    [ProtoMember(2)]
    public Guid TenantId { get; private set; }

    [ProtoMember(3)]
    public string OldName { get; private set; }

    [ProtoMember(4)]
    public string NewName { get; private set; }

    /// <summary>
    /// Tags 5 and 6 separate added from removed ids; swapping them would invert the meaning of
    /// stored events.
    /// </summary>
    [ProtoMember(5)]
    public ICollection<Guid> AddedTaxIds { get; private set; }

    [ProtoMember(6)]
    public ICollection<Guid> RemovedTaxIds { get; private set; }

    /// <summary>
    /// Read-only unlike the tax id collections, but the instance is still the one the caller
    /// supplied.
    /// </summary>
    [ProtoMember(7)]
    public IReadOnlyCollection<Guid> OutletIds { get; private set; }

    [ProtoMember(8)]
    public AuditLogMetadata AuditLogMetadata { get; private set; }

    [ProtoMember(9)]
    public DateTime SourceModified { get; set; }

    public Version GetDtoVersion()
    {
        return new Version(1, 0);
    }
}
