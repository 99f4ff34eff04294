/*
 * Flags without a zero member; InvoiceHandled plus RefundUnHandled is 2 + 4 = 6.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Orders;

[Flags]
public enum InvoiceHandlingStatuses
{
    InvoiceUnHandled = 1 << 0,
    InvoiceHandled = 1 << 1,
    RefundUnHandled = 1 << 2,
    RefundHandled = 1 << 3
}
