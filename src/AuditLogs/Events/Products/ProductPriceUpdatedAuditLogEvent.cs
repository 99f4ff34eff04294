/*
 * Records a price change on one product variant, keeping the price before and after together with
 * the product and variant names, tenant and audit metadata. Both serializers rebuild it without
 * validation: JSON through the constructor, protobuf-net through the private constructor and the
 * tagged setters.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.Products;

using System;
using Dtos;
using global::ProtoBuf;
using Newtonsoft.Json;
using ValueObjects;

[ProtoContract]
public class ProductPriceUpdatedAuditLogEvent : IAuditLogEvent
{
    /// <summary>
    /// priceBefore and priceAfter share a type, as do the two names, so a swapped positional
    /// argument still compiles and silently inverts the recorded change.
    /// </summary>
    [JsonConstructor]
    public ProductPriceUpdatedAuditLogEvent(
        Guid productId,
        Guid variantId,
        Guid tenantId,
        PricePerUnit priceBefore,
        PricePerUnit priceAfter,
        string productName,
        string variantName,
        AuditLogMetadata auditLogMetadata,
        DateTime sourceModified)
    {
        ProductId = productId;
        VariantId = variantId;
        TenantId = tenantId;
        PriceBefore = priceBefore;
        PriceAfter = priceAfter;
        ProductName = productName;
        VariantName = variantName;
        AuditLogMetadata = auditLogMetadata;
        SourceModified = sourceModified;
    }
        
    /// <summary>
    /// Used by protobuf-net to create the object before it fills the tagged properties.
    /// </summary>
    private ProductPriceUpdatedAuditLogEvent()
    {
    }

    [ProtoMember(1)]
    public Guid ProductId { get; private set; }

    [ProtoMember(2)]
    public Guid VariantId { get; private set; }

    [ProtoMember(3)]
    public Guid TenantId { get; private set; }

    [ProtoMember(4)]
    public PricePerUnit PriceBefore { get; private set; }

    [ProtoMember(5)]
    public PricePerUnit PriceAfter { get; private set; }

    [ProtoMember(6)]
    public string ProductName { get; private set; }

    [ProtoMember(7)]
    public string VariantName { get; private set; }

    [ProtoMember(8)]
    public AuditLogMetadata AuditLogMetadata { get; private set; }
        
    [ProtoMember(9, Name = nameof(SourceModified))]
    public DateTime SourceModified { get; set; }

    public Version GetDtoVersion()
    {
        return new Version(1, 0);
    }
}
