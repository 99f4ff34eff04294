/*
 * Records a move of a product to another product group. It keeps the old group id and both group
 * names, while the new group id is derived from the product snapshot.
 */
using System;
using Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Models.Products;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using Newtonsoft.Json;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.Products
{
    public class ProductProductGroupChangedAuditLogEvent : IProductAuditLogEvet
    {
        [JsonConstructor]
        public ProductProductGroupChangedAuditLogEvent(
            Product product,
            Guid oldProductGroupId,
            string oldProductGroupName,
            string newProductGroupName,
            AuditLogMetadata auditLogMetaData,
            DateTime sourceModified)
        {
            Product = product;
            OldProductGroupId = oldProductGroupId;
            OldProductGroupName = oldProductGroupName;
            NewProductGroupName = newProductGroupName;
            AuditLogMetadata = auditLogMetaData;
            SourceModified = sourceModified;
        }

        public Product Product { get; }

        public Guid OldProductGroupId { get; }

        public string OldProductGroupName { get; }

        /// <summary>
        /// Ignored by JSON and read from Product.ProductGroupId on each access, so the new id is
        /// serialized once, inside Product; the new name has no such source and is stored.
        /// </summary>
        [JsonIgnore]
        public Guid NewProductGroupId => Product.ProductGroupId;

        public string NewProductGroupName { get; }

        public AuditLogMetadata AuditLogMetadata { get; }

        public DateTime SourceModified { get; }

        public Version GetDtoVersion()
        {
            return new Version(1, 0); //version must be changed, when properties are changed!
        }
    }
}
