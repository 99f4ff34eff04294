/*
 * Records the creation of a product as a read-only event carrying the product snapshot, audit
 * metadata and source modification time.
 */
using System;
using Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Models.Products;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using MediatR;
using Newtonsoft.Json;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.Products
{
    public class ProductCreatedAuditLogEvent : IProductAuditLogEvet
    {
        /// <summary>
        /// Newtonsoft uses this constructor when reading JSON, matching auditLogMetaData to the
        /// AuditLogMetadata property because it ignores case.
        /// </summary>
        [JsonConstructor]
        public ProductCreatedAuditLogEvent(Product product, AuditLogMetadata auditLogMetaData, DateTime sourceModified)
        {
            Product = product;
            AuditLogMetadata = auditLogMetaData;
            SourceModified = sourceModified;
        }

        public Product Product { get; }

        public AuditLogMetadata AuditLogMetadata { get; }

        public DateTime SourceModified { get; }

        public Version GetDtoVersion()
        {
            return new Version(1, 0); //version must be changed, when properties are changed!
        }
    }
}
