/*
 * Pairs a tax id with its tax value and its own record id, for one entry in an order line's Taxes
 * list.
 */
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Sales.Orders;

public class OrderTax
{
    /// <summary>
    /// taxId comes first and the record's own id last. Both are Guids, so swapping the two
    /// arguments still compiles.
    /// </summary>
    public OrderTax(Guid taxId, TaxValue taxValue, Guid id)
    {
        TaxId = taxId;
        TaxValue = taxValue;
        Id = id;
    }

    /// <summary>
    /// For deserialization purposes
    /// </summary>
    public OrderTax()
    {
        
    }

    public Guid TaxId { get; set; }
    public TaxValue TaxValue { get; set; }
    public Guid Id { get; set; }
}
