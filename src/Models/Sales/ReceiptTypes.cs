/*
 * Purchase is 0 and the default; Refund is 1.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Models.Sales;

public enum ReceiptTypes
{
    Purchase,
    Refund
}
