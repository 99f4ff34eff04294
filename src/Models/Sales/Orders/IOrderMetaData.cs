namespace Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Orders;

/// <summary>
/// Marks the metadata that an order carries as JSON.
/// </summary>
public interface IOrderMetaData
{
}
