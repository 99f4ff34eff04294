/*
 * Carries one checkout line, together with its product modifications and taxes, as a contract for
 * Newtonsoft.Json and protobuf-net. JSON reading goes through each type's annotated constructor,
 * which copies the arguments into settable properties without checks. protobuf-net instead fills
 * properties by tag after the private constructor. Unit prices, totals and discount amounts are
 * held side by side as received, and nothing here recomputes one from another. Only CheckoutItem
 * reports a contract version; the modification type has none.
 */
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using Newtonsoft.Json;
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Sales.Checkouts
{
    [ProtoContract]
    public class CheckoutItem : IMessageQueueDto
    {
        /// <summary>
        /// Arguments are stored unchanged, so a null Modifications or Taxes list, or a null
        /// Discount, stays null.
        /// </summary>
        [JsonConstructor]
        public CheckoutItem(Guid id, DateTime created, DateTime modified, Guid? parentId, OrderedProduct product, bool autoAccept, Quantity quantity, Quantity unitQuantity, Unit unit, PricePerUnit productPriceInclTax, PricePerUnit productPriceExclTax, PricePerUnit productMaterialCostExclTax, Money totalPriceInclTax, Money totalPriceExclTax, Money totalMaterialCostExclTax, Money discountAmountInclTax, Money discountAmountExclTax, DiscountValue? discount, Guid? upsellGroupId, string? note, List<CheckoutItemProductModification>? modifications, List<CheckoutTax>? taxes)
        {
            Id = id;
            Created = created;
            Modified = modified;
            ParentId = parentId;
            Product = product;
            AutoAccept = autoAccept;
            Quantity = quantity;
            UnitQuantity = unitQuantity;
            Unit = unit;
            ProductPriceInclTax = productPriceInclTax;
            ProductPriceExclTax = productPriceExclTax;
            ProductMaterialCostExclTax = productMaterialCostExclTax;
            TotalPriceInclTax = totalPriceInclTax;
            TotalPriceExclTax = totalPriceExclTax;
            TotalMaterialCostExclTax = totalMaterialCostExclTax;
            DiscountAmountInclTax = discountAmountInclTax;
            DiscountAmountExclTax = discountAmountExclTax;
            Discount = discount;
            UpsellGroupId = upsellGroupId;
            Note = note;
            Modifications = modifications;
            Taxes = taxes;
        }

        /// <summary>
        /// protobuf-net starts from this empty instance. A nullable member whose tag is absent
        /// stays null, and AutoAccept stays false.
        /// </summary>
        private CheckoutItem()
        { }

        [ProtoMember(1)]
        public Guid Id { get; set; }
        [ProtoMember(2)]
        public DateTime Created { get; set; }
        [ProtoMember(3)]
        public DateTime Modified { get; set; }
        [ProtoMember(4)]
        public Guid? ParentId { get; set; }
        [ProtoMember(5)]
        public OrderedProduct Product { get; set; }
        [ProtoMember(6)]
        public bool AutoAccept { get; set; }
        [ProtoMember(7)]
        public Quantity Quantity { get; set; }
        [ProtoMember(8)]
        public Quantity UnitQuantity { get; set; }
        [ProtoMember(9)]
        public Unit Unit { get; set; }
        [ProtoMember(10)]
        public PricePerUnit ProductPriceInclTax { get; set; }
        [ProtoMember(11)]
        public PricePerUnit ProductPriceExclTax { get; set; }
        [ProtoMember(12)]
        public PricePerUnit ProductMaterialCostExclTax { get; set; }
        /// <summary>
        /// Totals are not derived from quantity and unit price here. For 3 units at 2.50 each,
        /// TotalPriceInclTax holds whatever the sender set, and nothing checks it against 7.50.
        /// </summary>
        [ProtoMember(13)]
        public Money TotalPriceInclTax { get; set; }
        [ProtoMember(14)]
        public Money TotalPriceExclTax { get; set; }
        [ProtoMember(15)]
        public Money TotalMaterialCostExclTax { get; set; }
        [ProtoMember(16)]
        public Money DiscountAmountInclTax { get; set; }
        [ProtoMember(17)]
        public Money DiscountAmountExclTax { get; set; }
        [ProtoMember(18)]
        public DiscountValue? Discount { get; set; }
        [ProtoMember(19)]
        public Guid? UpsellGroupId { get; set; }
        [ProtoMember(20)]
        public string? Note { get; set; }
        /// <summary>
        /// CheckoutItemProductModification and CheckoutTax carry their own protobuf contracts, so
        /// these lists are serialized with them in binary form.
        /// </summary>
        [ProtoMember(21)]
        public List<CheckoutItemProductModification>? Modifications { get; set; }
        /// <summary>
        /// protobuf-net writes no elements for an empty Taxes list, so after a binary round trip it
        /// comes back as null.
        /// </summary>
        [ProtoMember(22)]
        public List<CheckoutTax>? Taxes { get; set; }

        /// <summary>
        /// Returns Version(1, 0), with Build and Revision left at -1. The nested modification and
        /// tax types carry no version of their own.
        /// </summary>
        public Version GetDtoVersion()
        {
            return new Version(1, 0);
        }
    }

    /// <summary>
    /// A modification applied to an item's product. JSON uses the declared constructor, and
    /// protobuf-net the private parameterless one.
    /// </summary>
    [ProtoContract]
    public class CheckoutItemProductModification
    {
        /// <summary>
        /// Every argument is copied as given. The id and name pairs for item, replacement and group
        /// may each be null independently, because nothing ties an id to its name.
        /// </summary>
        [JsonConstructor]
        public CheckoutItemProductModification(Guid? itemId, string? itemName, Guid? replacementId, string? replacementName, Guid? groupId, string? groupName, Money cost, Money materialCost, Money totalCost, Money totalMaterialCost, Quantity quantity, Quantity freeAmount, string modificationValue, SortPosition position)
        {
            ItemId = itemId;
            ItemName = itemName;
            ReplacementId = replacementId;
            ReplacementName = replacementName;
            GroupId = groupId;
            GroupName = groupName;
            Cost = cost;
            MaterialCost = materialCost;
            TotalCost = totalCost;
            TotalMaterialCost = totalMaterialCost;
            Quantity = quantity;
            FreeAmount = freeAmount;
            ModificationValue = modificationValue;
            Position = position;
        }

        /// <summary>
        /// Members whose tags are absent from a message keep their defaults from this empty
        /// instance, so every nullable id and name reads as null.
        /// </summary>
        private CheckoutItemProductModification()
        { }

        [ProtoMember(1)]
        public Guid? ItemId { get; set; }
        [ProtoMember(2)]
        public string? ItemName { get; set; }
        [ProtoMember(3)]
        public Guid? ReplacementId { get; set; }
        [ProtoMember(4)]
        public string? ReplacementName { get; set; }
        [ProtoMember(5)]
        public Guid? GroupId { get; set; }
        [ProtoMember(6)]
        public string? GroupName { get; set; }
        /// <summary>
        /// Cost, MaterialCost and their totals are stored independently. Nothing here multiplies
        /// Cost by Quantity, so TotalCost holds the sender's figure.
        /// </summary>
        [ProtoMember(7)]
        public Money Cost { get; set; }
        [ProtoMember(8)]
        public Money MaterialCost { get; set; }
        [ProtoMember(9)]
        public Money TotalCost { get; set; }
        [ProtoMember(10)]
        public Money TotalMaterialCost { get; set; }
        [ProtoMember(11)]
        public Quantity Quantity { get; set; }
        [ProtoMember(12)]
        public Quantity FreeAmount { get; set; }
        [ProtoMember(13)]
        public string? ModificationValue { get; set; }
        [ProtoMember(14)]
        public SortPosition Position { get; set; }
    }
}
