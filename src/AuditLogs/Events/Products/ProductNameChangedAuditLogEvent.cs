/*
 * Records a product rename by storing the product snapshot and the previous name. The new name is
 * read from the snapshot, so in JSON only Product.Name carries it.
 */
using System;
using Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Models.Products;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using Newtonsoft.Json;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.Products
{
    public class ProductNameChangedAuditLogEvent : IProductAuditLogEvet
    {
        [JsonConstructor]
        public ProductNameChangedAuditLogEvent(
            Product product,
            string oldName,
            AuditLogMetadata auditLogMetaData,
            DateTime sourceModified)
        {
            Product = product;
            OldName = oldName;
            AuditLogMetadata = auditLogMetaData;
            SourceModified = sourceModified;
        }

        public Product Product { get; }

        public string OldName { get; }

        /// <summary>
        /// Ignored by JSON and computed on each read from Product.Name, so after deserialization it
        /// still matches the snapshot; reading it throws if Product is null.
        /// </summary>
        [JsonIgnore]
        public string NewName => Product.Name;

        public AuditLogMetadata AuditLogMetadata { get; }

        public DateTime SourceModified { get; }

        public Version GetDtoVersion()
        {
            return new Version(1, 0); //version must be changed, when properties are changed!
        }
    }
}
