/*
 * Values 0 to 2 match OrderRefundStatuses, and RefundPending adds 3.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum RefundStatuses 
{
    NotRefunded = 0,
    PartlyRefunded = 1,
    Refunded = 2,
    RefundPending = 3
}
