using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects.Sales;
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Models.Checks;

/// <summary>
/// Field numbers form the wire contract and must stay fixed.
/// </summary>
[ProtoContract]
public class CheckItem : IAuditLogDto
{
    /// <summary>
    /// Json.NET needs this because setters are private; parameter names must match properties.
    /// </summary>
    [JsonConstructor]
    public CheckItem(Guid id, OrderedProduct product, Quantity quantity, Quantity unitQuantity, Unit unit,
        Money totalPriceInclTax, string courseName, int coursePosition, List<ProductModification> modifications)
    {
        Id = id;
        Product = product;
        Quantity = quantity;
        UnitQuantity = unitQuantity;
        Unit = unit;
        TotalPriceInclTax = totalPriceInclTax;
        CourseName = courseName;
        CoursePosition = coursePosition;
        Modifications = modifications;
    }
    
    /// <summary>
    /// Protobuf builds through this and sets private setters by field number.
    /// </summary>
    private CheckItem() { }  // Constructor for ProtoBuf serialization

    /// <summary>
    ///     Gets the unique identifier of the check item.
    /// </summary>
    [ProtoMember(1)]
    public Guid Id { get; private set; }

    /// <summary>
    ///     Gets the corresponding product.
    /// </summary>
    [ProtoMember(2)]
    public OrderedProduct Product { get; private set; }

    /// <summary>
    ///     Gets the quantity order.
    /// </summary>
    [ProtoMember(3)]
    public Quantity Quantity { get; private set; }

    /// <summary>
    ///     Gets the unique quantity based on the pricing unit.
    /// </summary>
    [ProtoMember(4)]
    public Quantity UnitQuantity { get; private set; }

    /// <summary>
    ///     Gets the unit based on the product unit quantity type selected by user. Helper method.
    /// </summary>
    [ProtoMember(5)]
    public Unit Unit { get; private set; }

    /// <summary>
    ///     Gets the price of order item (multiplier for quantity), including tax.
    /// </summary>
    [ProtoMember(6)]
    public Money TotalPriceInclTax { get; private set; }

    /// <summary>
    ///     Gets the course name.
    /// </summary>
    [ProtoMember(7)]
    public string CourseName { get; private set; }

    /// <summary>
    ///     Gets the course position.
    /// </summary>
    [ProtoMember(8)]
    public int CoursePosition { get; private set; }

    /// <summary>
    ///     Gets the modifications of order item.
    /// </summary>
    [ProtoMember(9)]
    public List<ProductModification> Modifications { get; private set; }
}
