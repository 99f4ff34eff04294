/*
 * Flow status, numbered implicitly: Pending 0, Current 1, Completed 2.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum TicketItemFlowStatus
{
    Pending,
    Current,
    Completed
}
