using System;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

#nullable disable
namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Sales.Checks;

/// <summary>
/// The DTO model of a check's item product modification
/// </summary>
public class CheckItemProductModification
{
    /// <summary>
    /// Represents a check's item product modification
    /// </summary>
    /// <param name="itemId">The modified product's id. Null if freetext.</param>
    /// <param name="itemName">The modified product's name.</param>
    /// <param name="replacementId">The modifying product id; a replacer in place of the modified product. Not always present.</param>
    /// <param name="replacementName">The modifying product name; a replacer in place of the modified product. Not always present.</param>
    /// <param name="groupId">The id of the options group that the modification came from. Not always present.</param>
    /// <param name="groupName">The name of the options group that the modification came from. Not always present.</param>
    /// <param name="cost">The cost of the modification with tax. Not always present.</param>
    /// <param name="materialCost">The material cost of the modification without tax. Not always present.</param>
    /// <param name="quantity">The quantity of the modification. In general <c>Item.Quantity * Quantity</c> is the result quantity the modified product. If 0, it means "Not"-modification.</param>
    /// <param name="freeAmount">How much free quantity is included. Not always present.</param>
    /// <param name="modificationValue">How much the modified product is used. For example, on a Pizza "Half", "Half and half", "Double".</param>
    /// <param name="position">Position of the modification. Not always present.</param>
    /// <param name="totalCost">The total cost of the modification with tax. Not always present.</param>
    public CheckItemProductModification(Guid? itemId, string itemName, Guid? replacementId, string replacementName, Guid? groupId, string groupName, Money cost, Money materialCost, Money totalCost, Quantity quantity, Quantity freeAmount, string modificationValue, SortPosition position) {
        // All fields except Quantity are optional. Id fields may be null, for example ItemId for
        // free-text modifications. Nothing is validated.
        ItemId = itemId;
        ItemName = itemName;
        ReplacementId = replacementId;
        ReplacementName = replacementName;
        GroupId = groupId;
        GroupName = groupName;
        Cost = cost;
        MaterialCost = materialCost;
        // Cost and TotalCost are stored as two separate values. The constructor does not derive
        // either one from the other or from Quantity.
        TotalCost = totalCost;
        // Quantity zero is meaningful: it marks a "Not" modification, so it must not be treated as
        // missing. The effective quantity is roughly the item quantity times this value; for
        // example, 2 items × 0.5 gives 1.
        Quantity = quantity;
        // FreeAmount is the part of the quantity that is included at no charge. It is not
        // subtracted here.
        FreeAmount = freeAmount;
        ModificationValue = modificationValue;
        Position = position;
    }

    /// <summary>
    /// Represents a check's item product modification
    /// </summary>
    public CheckItemProductModification() {
        
    }

    
    /// <summary>
    /// The modified product's id. Null if freetext.
    /// </summary>
    public Guid? ItemId { get; set; }

    /// <summary>
    /// The modified product's name.
    /// </summary>
    public string ItemName { get; set; }

    /// <summary>
    /// The modifying product id; a replacer in place of the modified product. Not always present.
    /// </summary>
    public Guid? ReplacementId { get; set; }

    /// <summary>
    /// The modifying product name; a replacer in place of the modified product. Not always present.
    /// </summary>
    public string ReplacementName { get; set; }

    /// <summary>
    /// The id of the options group that the modification came from. Not always present.
    /// </summary>
    public Guid? GroupId { get; set; }

    /// <summary>
    /// The name of the options group that the modification came from. Not always present.
    /// </summary>
    public string GroupName { get; set; }

    /// <summary>
    /// The cost of the modification with tax. Not always present.
    /// </summary>
    public Money Cost { get; set; }

    /// <summary>
    /// The material cost of the modification without tax. Not always present.
    /// </summary>
    public Money MaterialCost { get; set; }

    /// <summary>
    /// The total cost of the modification with tax. Not always present.
    /// </summary>
    public Money TotalCost { get; set; }

    /// <summary>
    /// The quantity of the modification. In general <c>Item.Quantity * Quantity</c> is the result quantity the modified product. If 0, it means "Not"-modification.
    /// </summary>
    public Quantity Quantity { get; set; }

    /// <summary>
    /// How much free quantity is included. Not always present.
    /// </summary>
    public Quantity FreeAmount { get; set; }

    /// <summary>
    /// How much the modified product is used. For example, on a Pizza "Half", "Half and half", "Double".
    /// </summary>
    public string ModificationValue { get; set; }

    /// <summary>
    /// Position of the modification. Not always present.
    /// </summary>
    public SortPosition Position { get; set; }
}
#nullable restore
