/*
 * Delivery statuses; Rejected is -1, so the default of 0 is Pending.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum DeliveryStatuses
{
    Rejected = -1,
    Pending = 0,
    Received = 1,
    ReadyForPickup = 2,
    PickedUp = 3,
    Delivered = 4
}
