/*
 * Records a change to a product's available volumes. It keeps the product snapshot with the volume
 * arrays before and after the change, plus audit metadata and source modification time.
 */
using System;
using Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Models.Products;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using MediatR;
using Newtonsoft.Json;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.Products
{
    public class ProductAvailableVolumesChangedAuditLogEvent : IProductAuditLogEvet
    {
        [JsonConstructor]
        public ProductAvailableVolumesChangedAuditLogEvent(
            Product product,
            int[] oldAvailableVolumes,
            int[] newAvailableVolumes,
            AuditLogMetadata auditLogMetaData,
            DateTime sourceModified)
        {
            Product = product;
            // The arrays are stored as given, not copied, so later changes to the caller's array
            // also change what this event reports and serializes.
            OldAvailableVolumes = oldAvailableVolumes;
            NewAvailableVolumes = newAvailableVolumes;
            AuditLogMetadata = auditLogMetaData;
            SourceModified = sourceModified;
        }

        public Product Product { get; }

        public int[] OldAvailableVolumes { get; }

        public int[] NewAvailableVolumes { get; }

        public AuditLogMetadata AuditLogMetadata { get; }

        public DateTime SourceModified { get; }

        public Version GetDtoVersion()
        {
            return new Version(1, 0); //version must be changed, when properties are changed!
        }
    }
}
