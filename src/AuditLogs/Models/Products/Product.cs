/*
 * Mutable product snapshot for product audit events. It can be built in one call through the
 * annotated constructor, or field by field through the parameterless one and the setters.
 */
using System;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Newtonsoft.Json;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Models.Products
{
    public class Product : IAuditLogDto
    {
        /// <summary>
        /// Newtonsoft uses this constructor even though a parameterless one exists, because the
        /// attribute selects it.
        /// </summary>
        [JsonConstructor]
        public Product(
            Guid id,
            Guid tenantId,
            Guid productGroupId,
            string name,
            ProductTypes productType,
            bool isSystemProduct,
            bool hasVariants)
        {
            Id = id;
            TenantId = tenantId;
            ProductGroupId = productGroupId;
            Name = name;
            ProductType = productType;
            IsSystemProduct = isSystemProduct;
            HasVariants = hasVariants;
        }

        /// <summary>
        /// Leaves every field at its default, such as Guid.Empty ids and a null name, until the
        /// setters fill them.
        /// </summary>
        public Product()
        {
        }

        public Guid Id { get; set; }

        public Guid TenantId { get; set; }

        public Guid ProductGroupId { get; set; }

        public string Name { get; set; }

        public ProductTypes ProductType { get; set; }

        public bool IsSystemProduct { get; set; }

        public bool HasVariants { get; set; }
    }
}
