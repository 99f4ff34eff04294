/*
 * Records the creation of a product group for a tenant with its id and name, plus the audit
 * metadata and source modification time, using the same JSON and protobuf construction pattern as
 * the other events.
 */
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using MediatR;
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.ProductGroups;

[ProtoContract]
public class ProductGroupCreatedAuditLogEvent : IProductGroupAuditLogEvent
{
    [JsonConstructor]
    public ProductGroupCreatedAuditLogEvent(
        Guid productGroupId,
        Guid tenantId,
        string name,
        AuditLogMetadata auditLogMetadata,
        DateTime sourceModified)
    {
        ProductGroupId = productGroupId;
        TenantId = tenantId;
        Name = name;
        AuditLogMetadata = auditLogMetadata;
        SourceModified = sourceModified;
    }

    /// <summary>
    /// Used by protobuf-net to create the instance before it assigns the tagged members.
    /// </summary>
    private ProductGroupCreatedAuditLogEvent()
    {
    }

    [ProtoMember(1)]
    public Guid ProductGroupId { get; private set; }

    [ProtoMember(2)]
    public Guid TenantId { get; private set; }

    [ProtoMember(3)]
    public string Name { get; private set; }

    [ProtoMember(4)]
    public AuditLogMetadata AuditLogMetadata { get; private set; }

    /// <summary>
    /// Publicly settable after construction, unlike the other members.
    /// </summary>
    [ProtoMember(5)]
    public DateTime SourceModified { get; set; }

    public Version GetDtoVersion()
    {
        return new Version(1, 0);
    }
}
