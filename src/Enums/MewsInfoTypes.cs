/*
 * Info kinds: Room is 0 and the default, Reservation is 1.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum MewsInfoTypes
{
    Room = 0,
    Reservation = 1,
}
