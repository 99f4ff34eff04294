/*
 * Records a change to a variant's open-price flag as an audit event, carrying the product, the
 * variant, the metadata and the source modification time.
 */
using System;
using Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Models.Products;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using Newtonsoft.Json;
using Version = System.Version;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.Products.Variants;

public class VariantIsOpenPriceChangedAuditLogEvent : IVariantAuditLogEvent
{
    
    /// <summary>
    /// Json.NET builds the event through this constructor, matching parameters to the getter-only
    /// properties by name.
    /// </summary>
    [JsonConstructor]
    public VariantIsOpenPriceChangedAuditLogEvent(Product product, ProductVariant variant, AuditLogMetadata auditLogMetaData,
        DateTime sourceModified)
    {
        Product = product;
        Variant = variant;
        AuditLogMetadata = auditLogMetaData;
        SourceModified = sourceModified;
    }

    public Product Product { get; }
    public ProductVariant Variant { get; }

    /// <summary>
    /// Derived from Variant on each read, so it is left out of the JSON.
    /// </summary>
    [JsonIgnore]
    public bool IsOpenPrice => Variant.IsOpenPrice;

    public AuditLogMetadata AuditLogMetadata { get; }
    
    public DateTime SourceModified { get; }

    public Version GetDtoVersion() => new(1, 0);
}
