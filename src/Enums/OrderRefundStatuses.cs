/*
 * Refund progress: NotRefunded is 0 and the default, PartlyRefunded 1, Refunded 2.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum OrderRefundStatuses
{
    NotRefunded = 0,
    PartlyRefunded = 1,
    Refunded = 2
}
