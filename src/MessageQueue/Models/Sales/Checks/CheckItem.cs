using System;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using Newtonsoft.Json;

#nullable disable
namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Sales.Checks;

/// <summary>
/// The domain model of a check's item
/// </summary>
public class CheckItem
{
    /// <summary>
    /// Represents a check's item
    /// </summary>
    /// <param name="id">The id</param>
    /// <param name="product">The ordered product</param>
    /// <param name="quantity">The quantity</param>
    /// <param name="unitQuantity">The unit quantity</param>
    /// <param name="unit">The unit of measurement</param>
    /// <param name="kitchenMessage">The kitchen message</param>
    /// <param name="productPriceInclTax">The product price including taxes</param>
    /// <param name="productPriceExclTax">The product price excluding taxes</param>
    /// <param name="productMaterialCostExclTax">The product material cost excluding taxes</param>
    /// <param name="totalPriceInclTax">The total price including taxes</param>
    /// <param name="totalPriceExclTax">The total price excluding taxes</param>
    /// <param name="totalMaterialCostExclTax">The total material cost excluding taxes</param>
    /// <param name="discountAmountInclTax">The discount amount including taxes</param>
    /// <param name="discountAmountExclTax">The discount amount excluding taxes</param>
    /// <param name="status">Status of the Item</param>
    /// <param name="ticketedAt">When the item has been ticketed</param>
    /// <param name="ticketedTenantUserId">Who has ticketed this item</param>
    /// <param name="tag">Tag of the check item</param>
    /// <param name="parentItemId">Parent item id reference</param>
    /// <param name="discount">Discount value that is applied to this item</param>
    /// <param name="taxes">List of taxes that are applied to this item</param>
    /// <param name="modifications">List of modifications applied to this item</param>
    [JsonConstructor]
    public CheckItem(Guid id, OrderedProduct product, Quantity quantity, Quantity unitQuantity, Unit unit, string kitchenMessage, PricePerUnit productPriceInclTax, PricePerUnit productPriceExclTax, PricePerUnit productMaterialCostExclTax, Money totalPriceInclTax, Money totalPriceExclTax, Money totalMaterialCostExclTax, Money discountAmountInclTax, Money discountAmountExclTax, CheckItemStatuses status, DateTime? ticketedAt, Guid? ticketedTenantUserId, string tag, Guid? parentItemId, DiscountValue discount, List<CheckTax> taxes, List<CheckItemProductModification> modifications) {
        // Every value is stored as given, with no validation between prices, quantities and
        // totals. For example, TotalPriceInclTax is not checked against ProductPriceInclTax times
        // Quantity.
        Id = id;
        Product = product;
        // Quantity and UnitQuantity are separate values with their own Unit. Code must not assume
        // that UnitQuantity is 1.
        Quantity = quantity;
        UnitQuantity = unitQuantity;
        Unit = unit;
        KitchenMessage = kitchenMessage;
        // Per-unit prices use PricePerUnit, while totals and discounts use Money. Keep the two
        // types apart when deriving one from the other.
        ProductPriceInclTax = productPriceInclTax;
        ProductPriceExclTax = productPriceExclTax;
        ProductMaterialCostExclTax = productMaterialCostExclTax;
        TotalPriceInclTax = totalPriceInclTax;
        TotalPriceExclTax = totalPriceExclTax;
        TotalMaterialCostExclTax = totalMaterialCostExclTax;
        // The discount amounts are stored alongside Discount, the DiscountValue that produced
        // them. They are not recalculated here when Discount changes.
        DiscountAmountInclTax = discountAmountInclTax;
        DiscountAmountExclTax = discountAmountExclTax;
        Status = status;
        // TicketedAt and TicketedTenantUserId are nullable. Null means the item has not been
        // ticketed. Both are set independently of Status.
        TicketedAt = ticketedAt;
        TicketedTenantUserId = ticketedTenantUserId;
        Tag = tag;
        // ParentItemId links to another item on the same check that this one was modified from.
        // Null means the item is an original.
        ParentItemId = parentItemId;
        Discount = discount;
        // Taxes and Modifications can be null, because no empty-list default is applied. Enumerate
        // them only after a null check.
        Taxes = taxes;
        Modifications = modifications;
    }

    /// <summary>
    /// The id
    /// </summary>
    public Guid Id { get; set; }

    /// <summary>
    /// The ordered product
    /// </summary>
    public OrderedProduct Product { get; set; }

    /// <summary>
    /// The quantity
    /// </summary>
    public Quantity Quantity { get; set; }

    /// <summary>
    /// The unit quantity
    /// </summary>
    public Quantity UnitQuantity { get; set; }

    /// <summary>
    /// The unit of measurement
    /// </summary>
    public Unit Unit { get; set; }

    /// <summary>
    /// The kitchen message
    /// </summary>
    public string KitchenMessage { get; set; }

    /// <summary>
    /// The product price including the taxes
    /// </summary>
    public PricePerUnit ProductPriceInclTax { get; set; }

    /// <summary>
    /// The product price excluding the taxes
    /// </summary>
    public PricePerUnit ProductPriceExclTax { get; set; }

    /// <summary>
    /// The product material cost excluding the taxes
    /// </summary>
    public PricePerUnit ProductMaterialCostExclTax { get; set; }

    /// <summary>
    /// The total price including the taxes
    /// </summary>
    public Money TotalPriceInclTax { get; set; }

    /// <summary>
    /// The total price excluding the taxes
    /// </summary>
    public Money TotalPriceExclTax { get; set; }

    /// <summary>
    /// The total material cost excluding the taxes
    /// </summary>
    public Money TotalMaterialCostExclTax { get; set; }

    /// <summary>
    /// The discount amount including the taxes
    /// </summary>
    public Money DiscountAmountInclTax { get; set; }

    /// <summary>
    /// The discount amount excluding the taxes
    /// </summary>
    public Money DiscountAmountExclTax { get; set; }

    /// <summary>
    /// The item's transaction status 
    /// </summary>
    public CheckItemStatuses Status { get; set; }

    /// <summary>
    /// Time of ticketing
    /// </summary>
    public DateTime? TicketedAt { get; set; }

    /// <summary>
    /// Who has ticketed the item
    /// </summary>
    public Guid? TicketedTenantUserId { get; set; }

    /// <summary>
    /// Tags the like origin departmentgroup id
    /// </summary>
    public string Tag { get; set; }

    /// <summary>
    /// Ref:x item that this item has been modified from
    /// </summary>
    public Guid? ParentItemId { get; set; }

    /// <summary>
    /// Discount value
    /// </summary>
    public DiscountValue Discount { get; set; }

    /// <summary>
    /// Taxes added to the item
    /// </summary>
    public List<CheckTax> Taxes { get; set; }

    /// <summary>
    /// Modifications attached to the item
    /// </summary>
    public List<CheckItemProductModification> Modifications { get; set; }

    /// <summary>
    /// Returns the dto version
    /// </summary>
    /// <returns> dto version</returns>
    public Version GetDtoVersion() => new Version(1, 2);
}
#nullable restore
