/*
 * Records a variant price change. The old variant price and old material cost are stored, while
 * the new values are read from the variant snapshot, so each current value appears only once in
 * JSON.
 */
using System;
using Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Models.Products;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using MediatR;
using Newtonsoft.Json;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.Products.Variants
{
    public class VariantPriceChangedAuditLogEvent : IVariantAuditLogEvent
    {
        [JsonConstructor]
        public VariantPriceChangedAuditLogEvent(
            Product product,
            ProductVariant variant,
            PricePerUnit oldVariantPrice,
            PricePerUnit oldMaterialCost,
            AuditLogMetadata auditLogMetaData,
            DateTime sourceModified)
        {
            Product = product;
            Variant = variant;
            OldVariantPrice = oldVariantPrice;
            OldMaterialCost = oldMaterialCost;
            AuditLogMetadata = auditLogMetaData;
            SourceModified = sourceModified;
        }

        public Product Product { get; }

        public ProductVariant Variant { get; }

        public PricePerUnit OldVariantPrice { get; }

        public PricePerUnit OldMaterialCost { get; }

        /// <summary>
        /// Both new values are ignored by JSON and derived on each read from Variant, so they
        /// follow whatever the snapshot holds, including after deserialization; Variant must be
        /// non-null.
        /// </summary>
        [JsonIgnore]
        public PricePerUnit NewVariantPrice => Variant.VariantPrice;

        [JsonIgnore]
        public PricePerUnit NewMaterialCost => Variant.MaterialCost;

        public AuditLogMetadata AuditLogMetadata { get; }

        public DateTime SourceModified { get; }

        public Version GetDtoVersion()
        {
            return new Version(1, 0); //version must be changed, when properties are changed!
        }
    }
}
