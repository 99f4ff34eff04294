/*
 * Invoice or order: Invoice is 0 and the default.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum InvoiceOrderTypes
{
    Invoice = 0,
    Order = 1,
}
