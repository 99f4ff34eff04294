/*
 * Order payment statuses; Completed is 0, so an unset value reads as Completed.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum OrderPaymentStatuses
{
    Completed = 0,
    RefundPending = 1,
    Refunded = 2,
    Error = 3,
    PartlyRefunded = 4
}
