/*
 * Received is 6 though it is listed second; Processing, at 0, is the default.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum CheckoutTransactionStatuses
{
    Processing = 0,
    Received = 6,
    Success = 1,
    Refused = 2,
    Cancelled = 3,
    Error = 4,
    ActionRequired = 5
}
