/*
 * Records the rename of a product variant. It keeps the product and variant snapshots and the
 * previous name, while the new name comes from the variant snapshot.
 */
using System;
using Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Models.Products;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using MediatR;
using Newtonsoft.Json;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.Products.Variants
{
    public class VariantNameChangedAuditLogEvent : IVariantAuditLogEvent
    {
        [JsonConstructor]
        public VariantNameChangedAuditLogEvent(
            Product product,
            ProductVariant variant,
            string oldName,
            AuditLogMetadata auditLogMetaData,
            DateTime sourceModified)
        {
            Product = product;
            Variant = variant;
            OldName = oldName;
            AuditLogMetadata = auditLogMetaData;
            SourceModified = sourceModified;
        }

        public Product Product { get; }

        public ProductVariant Variant { get; }

        /// <summary>
        /// Stored because the variant snapshot holds only the name after the change.
        /// </summary>
        public string OldName { get; }

        /// <summary>
        /// Not serialized; computed from Variant.VariantName on each read, so it reflects the
        /// stored snapshot after deserialization and needs Variant to be non-null.
        /// </summary>
        [JsonIgnore]
        public string NewName => Variant.VariantName;

        public AuditLogMetadata AuditLogMetadata { get; }

        public DateTime SourceModified { get; }

        public Version GetDtoVersion()
        {
            return new Version(1, 0); //version must be changed, when properties are changed!
        }
    }
}
