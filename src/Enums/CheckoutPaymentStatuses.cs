/*
 * Received is 8 though it is listed second, so numeric order differs from the listed order.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum CheckoutPaymentStatuses
{
    Created = 0,
    Processing = 1,
    Received = 8,
    Authorized = 3,
    CapturePending = 4,
    Captured = 5,
    Canceled = 6,
    Error = 7
}
