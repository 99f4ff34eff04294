/*
 * Mutable variant snapshot used by variant audit events, built in one call or through setters. The
 * name and price events read their new values straight from its VariantName, VariantPrice and
 * MaterialCost.
 */
using System;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using Newtonsoft.Json;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Models.Products
{
    public class ProductVariant : IAuditLogDto
    {
        /// <summary>
        /// Newtonsoft picks this constructor for reading JSON because of the attribute, despite the
        /// parameterless constructor below.
        /// </summary>
        [JsonConstructor]
        public ProductVariant(
            Guid id,
            string variantName,
            VariantTypes variantType,
            bool isMainVariant,
            bool isOpenPrice,
            bool useBasePrice,
            PricePerUnit variantPrice,
            PricePerUnit materialCost)
        {
            Id = id;
            VariantName = variantName;
            VariantType = variantType;
            IsMainVariant = isMainVariant;
            IsOpenPrice = isOpenPrice;
            UseBasePrice = useBasePrice;
            VariantPrice = variantPrice;
            MaterialCost = materialCost;
        }

        /// <summary>
        /// Leaves every field at its default, including a Guid.Empty id and a null name, until the
        /// setters fill them.
        /// </summary>
        public ProductVariant()
        {
        }

        public Guid Id { get; set; }

        public string VariantName { get; set; }

        public VariantTypes VariantType { get; set; }

        public bool IsMainVariant { get; set; }

        public bool IsOpenPrice { get; set; }

        public bool UseBasePrice { get; set; }

        public PricePerUnit VariantPrice { get; set; }

        public PricePerUnit MaterialCost { get; set; }
    }
}
