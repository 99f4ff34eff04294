/*
 * Records a change to a product's outlet blocks. It keeps the product snapshot with the lists of
 * outlet ids before and after the change, plus audit metadata and source modification time.
 */
using System;
using System.Collections.Generic;
using Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Models.Products;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using MediatR;
using Newtonsoft.Json;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.Products
{
    public class ProductOutletBlocksChangedAuditLogEvent : IProductAuditLogEvet
    {
        [JsonConstructor]
        public ProductOutletBlocksChangedAuditLogEvent(Product product,
            List<Guid?> oldOutletBlocks,
            List<Guid?> newOutletBlocks,
            AuditLogMetadata auditLogMetaData,
            DateTime sourceModified)
        {
            Product = product;
            // Lists are stored by reference, not copied. Their element type allows null entries,
            // so a list may hold null ids as well as being null itself.
            OldOutletBlocks = oldOutletBlocks;
            NewOutletBlocks = newOutletBlocks;
            AuditLogMetadata = auditLogMetaData;
            SourceModified = sourceModified;
        }

        public Product Product { get; }

        public List<Guid?> OldOutletBlocks { get; }

        public List<Guid?> NewOutletBlocks { get; }

        public AuditLogMetadata AuditLogMetadata { get; }

        public DateTime SourceModified { get; }

        public Version GetDtoVersion()
        {
            return new Version(1, 0); //version must be changed, when properties are changed!
        }
    }
}
