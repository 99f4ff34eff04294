/*
 * Holds one modification applied to an order line. It names an item, a replacement and a group,
 * each as an optional id with a name, and adds cost, material cost and total cost amounts, a
 * quantity, a free amount, a free-text value and a sort position. OrderItem keeps a list of these
 * in Modifications. Unlike the contracts around it, the class carries no ProtoContract or
 * ProtoMember attributes.
 */
using ProtoBuf;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Sales.Orders;

public class OrderItemProductModification
{
    /// <summary>
    /// Assigns every argument as given, with no checks that names or costs agree with one another.
    /// </summary>
    public OrderItemProductModification(Guid? itemId, string itemName, Guid? replacementId, string replacementName, Guid? groupId, string groupName, Money cost, Money materialCost, Money totalCost, Quantity quantity, Quantity freeAmount, string modificationValue, SortPosition position)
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
        Quantity = quantity;
        FreeAmount = freeAmount;
        ModificationValue = modificationValue;
        Position = position;
    }

    /// <summary>
    /// For de-serialization purposes
    /// </summary>
    public OrderItemProductModification()
    {
        
    }

    /// <summary>
    /// Each id is nullable while its paired name is a non-nullable string, so an entry can carry a
    /// name with no id.
    /// </summary>
    public Guid? ItemId { get; set; }
    public string ItemName { get; set; }
    public Guid? ReplacementId { get; set; }
    public string ReplacementName { get; set; }
    public Guid? GroupId { get; set; }
    public string GroupName { get; set; }
    public Money Cost { get; set; }
    public Money MaterialCost { get; set; }
    public Money TotalCost { get; set; }
    public Quantity Quantity { get; set; }
    public Quantity FreeAmount { get; set; }
    public string ModificationValue { get; set; }
    public SortPosition Position { get; set; }
}
