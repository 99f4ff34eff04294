/*
 * Carries one sold order line as a protobuf-net message contract. It holds the product and
 * quantities, per-unit and line prices with their totals in tax-inclusive and tax-exclusive pairs,
 * discounts, refunds, modification prices and ticketing details. A sender fills it through the
 * full constructor, and the serializer writes each property under its ProtoMember tag. A receiver
 * rebuilds it through the parameterless constructor and the setters. Child lines nest through
 * Items, a list of the same type, so one message can hold a tree of lines, while ParentItemId and
 * UpsellGroupId carry links as plain ids.
 */
using ProtoBuf;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Sales.Orders;

/// <summary>
/// IMPORTANT NOTE: You need to make all your changed additive if you introduce changes to them.
/// This is necessary since we use the protobuf-net serializer and they used field order for
/// the serialization that's why it's a backwards compatibility thing, I don't make the rules ;)
/// </summary>
[ProtoContract]
public class OrderItem : IMessageQueueDto
{
    /// <summary>
    /// Copies each argument into the matching property without checks or defaults, so null lists
    /// pass straight through. Parameter order is unrelated to tag order: pricePresetId is the
    /// seventh parameter but tag 33, and refundedAmountInclTax is assigned near the end but is tag
    /// 20.
    /// </summary>
    public OrderItem(
        Guid id,
        OrderedProduct product,
        Quantity quantity,
        Quantity unitQuantity,
        Quantity refundedQuantity,
        Unit unit,
        Guid? pricePresetId,
        PricePerUnit productPriceInclTax,
        PricePerUnit productPriceExclTax,
        Money productPricePerQuantityInclTax,
        PricePerUnit productMaterialCostExclTax,
        Money priceInclTax,
        Money priceExclTax,
        Money totalPriceInclTax,
        Money totalPriceExclTax,
        Money totalMaterialCostExclTax,
        Money discountAmountInclTax,
        Money discountAmountExclTax,
        Money totalDiscountAmountInclTax,
        Money totalDiscountAmountExclTax,
        Money refundedAmountInclTax,
        Money refundedAmountExclTax,
        DiscountInfo? discountInfo,
        DiscountValue? discount,
        DateTime? ticketedAt,
        Guid? ticketedTenantUserId,
        DateTime soldAt,
        Money modificationPriceInclTax,
        Money modificationPriceExclTax,
        Guid? parentItemId,
        Guid? upsellGroupId,
        List<OrderTax> taxes,
        List<OrderItemProductModification> modifications,
        List<OrderItemRefund> refunds,
        RefundStatuses? status,
        List<OrderItem> items,
        DateTime sourceModified)
    {
        Id = id;
        Product = product;
        Quantity = quantity;
        UnitQuantity = unitQuantity;
        RefundedQuantity = refundedQuantity;
        Unit = unit;
        PricePresetId = pricePresetId;
        ProductPriceInclTax = productPriceInclTax;
        ProductPriceExclTax = productPriceExclTax;
        ProductPricePerQuantityInclTax = productPricePerQuantityInclTax;
        ProductMaterialCostExclTax = productMaterialCostExclTax;
        PriceInclTax = priceInclTax;
        PriceExclTax = priceExclTax;
        TotalPriceInclTax = totalPriceInclTax;
        TotalPriceExclTax = totalPriceExclTax;
        TotalMaterialCostExclTax = totalMaterialCostExclTax;
        DiscountAmountInclTax = discountAmountInclTax;
        DiscountAmountExclTax = discountAmountExclTax;
        TotalDiscountAmountInclTax = totalDiscountAmountInclTax;
        TotalDiscountAmountExclTax = totalDiscountAmountExclTax;
        DiscountInfo = discountInfo;
        Discount = discount;
        TicketedAt = ticketedAt;
        TicketedTenantUserId = ticketedTenantUserId;
        SoldAt = soldAt;
        ModificationPriceInclTax = modificationPriceInclTax;
        ModificationPriceExclTax = modificationPriceExclTax;
        ParentItemId = parentItemId;
        UpsellGroupId = upsellGroupId;
        Taxes = taxes;
        Modifications = modifications;
        Refunds = refunds;
        Status = status;
        Items = items;
        RefundedAmountInclTax = refundedAmountInclTax;
        RefundedAmountExclTax = refundedAmountExclTax;
    }

    /// <summary>
    /// Parameterless constructor is used for serialization purposes
    /// </summary>
    public OrderItem()
    {
    }

    /// <summary>
    /// The wire layout is decided by these tag numbers, not by property names or their order in the
    /// class. A property may be renamed or moved, but its number must stay fixed, and a new member
    /// takes the next free number, 37.
    /// </summary>
    [ProtoMember(1)]
    public Guid Id { get; set; }

    [ProtoMember(2)]
    public OrderedProduct Product { get; set; }

    [ProtoMember(3)]
    public Quantity Quantity { get; set; }

    [ProtoMember(4)]
    public Quantity UnitQuantity { get; set; }

    [ProtoMember(5)]
    public Quantity RefundedQuantity { get; set; }

    [ProtoMember(6)]
    public Unit Unit { get; set; }

    [ProtoMember(7)]
    public PricePerUnit ProductPriceInclTax { get; set; }

    [ProtoMember(8)]
    public PricePerUnit ProductPriceExclTax { get; set; }

    [ProtoMember(9)]
    public Money ProductPricePerQuantityInclTax { get; set; }

    [ProtoMember(10)]
    public PricePerUnit ProductMaterialCostExclTax { get; set; }

    [ProtoMember(11)]
    public Money PriceInclTax { get; set; }

    [ProtoMember(12)]
    public Money PriceExclTax { get; set; }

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
    public Money TotalDiscountAmountInclTax { get; set; }

    [ProtoMember(19)]
    public Money TotalDiscountAmountExclTax { get; set; }

    [ProtoMember(20)]
    public Money RefundedAmountInclTax { get; set; }

    [ProtoMember(21)]
    public Money RefundedAmountExclTax { get; set; }

    [ProtoMember(22)]
    public DiscountInfo? DiscountInfo { get; set; }

    [ProtoMember(23)]
    public DiscountValue? Discount { get; set; }

    /// <summary>
    /// The date when the item was ticketed and supplied to kitchen
    /// </summary>
    [ProtoMember(24)]
    public DateTime? TicketedAt { get; set; }

    [ProtoMember(25)]
    public Guid? TicketedTenantUserId { get; set; }

    [ProtoMember(26)]
    public DateTime SoldAt { get; set; }

    [ProtoMember(27)]
    public Guid? ParentItemId { get; set; }

    /// <summary>
    /// protobuf-net writes nothing for a null or empty list. A receiver built through the
    /// parameterless constructor can therefore find null here, and in Modifications, Refunds and
    /// Items, even when the sender passed an empty list.
    /// </summary>
    [ProtoMember(28)]
    public List<OrderTax>? Taxes { get; set; }

    [ProtoMember(29)]
    public List<OrderItemProductModification> Modifications { get; set; }

    [ProtoMember(30)]
    public List<OrderItemRefund>? Refunds { get; set; }

    [ProtoMember(31)]
    public RefundStatuses? Status { get; set; }

    /// <summary>
    /// Each element is a full OrderItem with its own Items, so nested lines are serialized
    /// recursively to whatever depth the sender built.
    /// </summary>
    [ProtoMember(32)]
    public List<OrderItem>? Items { get; set; }

    /// <summary>
    /// Tags 33 to 36 continue the sequence after 32, whatever position these values take in the
    /// constructor.
    /// </summary>
    [ProtoMember(33)]
    public Guid? PricePresetId { get; set; }

    [ProtoMember(34)]
    public Guid? UpsellGroupId { get; set; }

    [ProtoMember(35)]
    public Money ModificationPriceInclTax { get; set; }

    [ProtoMember(36)]
    public Money ModificationPriceExclTax { get; set; }

    /// <summary>
    /// The version is a fixed 1.12 and nothing ties it to the tagged members, so it changes only
    /// when edited here.
    /// </summary>
    public Version GetDtoVersion()
    {
        return new Version(1, 12);
    }
}
