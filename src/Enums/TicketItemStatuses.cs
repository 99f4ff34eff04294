/*
 * Ticket item statuses 0 to 5, with the same names and numbers as TicketStatuses.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum TicketItemStatuses
{
    Pending = 0,
    PendingAccept = 1,
    Preparing = 2,
    Ready = 3,
    Closed = 4,
    Canceled = 5
}
