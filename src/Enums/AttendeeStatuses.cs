/*
 * Attendee statuses start at 1, so the default of 0 names no member.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum AttendeeStatuses
{
    Pending = 1,
    Confirmed = 2,
}
