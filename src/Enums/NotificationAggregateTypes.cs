/*
 * Aggregate kinds for notifications; Unknown is 0 and the default.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum NotificationAggregateTypes
{
    Unknown = 0,
    Order = 1,
    Checkout = 2,
    Voucher = 3,
    Wallet = 4,
    Giftcard = 5
}
