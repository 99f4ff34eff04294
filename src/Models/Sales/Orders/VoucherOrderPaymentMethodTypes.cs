/*
 * Bit flags in which None is 0; Card plus Cash is 2 + 4 = 6.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Orders;

[Flags]
public enum VoucherOrderPaymentMethodTypes
{
    None = 0,
    Other = 1 << 0,
    Card = 1 << 1,
    Cash = 1 << 2,
    Invoice = 1 << 3,
    Custom = 1 << 4,
    External =1 << 5
}
