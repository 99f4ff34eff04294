/*
 * Checkout transaction kinds numbered 0 to 6; Authorize is the default.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum CheckoutTransactionTypes
{
    Authorize = 0,
    Capture = 1,
    Action = 2,
    CancelOrRefund = 3,
    Cancel = 4,
    Refund = 5,
    AdjustAuthorization = 6
}
