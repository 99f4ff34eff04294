/*
 * Received is 7 though it is listed after Processing, so numeric and listed order differ; Error
 * and Canceled are negative.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum CheckoutStatuses
{
    Error = -2,
    Canceled = -1,
    Created = 0,
    Ready = 1,
    Processing = 2,
    Received = 7,
    Authorized = 3,
    Captured = 4,
    InProgress = 5,
    Done = 6,
    ReadyToCollect = 8,
    DeliveryInProgress = 9
}
