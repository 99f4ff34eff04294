/*
 * Ticket flow sections: FrontCounter is 0 and the default, Kitchen is 1.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum TicketFlowSectionTypes
{
    FrontCounter = 0,
    Kitchen = 1
}
