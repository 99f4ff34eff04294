/*
 * Opening state: Opened is 0 and so the default, Closed is 1.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums
{
    public enum OpeningHoursStates
    {
        Opened = 0,
        Closed = 1,
    }
}
