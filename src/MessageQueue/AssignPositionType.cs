/*
 * None is 0 and the default; Beginning to Subscribe are implicitly 1 to 4.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue;

public enum AssignPositionType
{
    None,
    Beginning,
    End,
    Stored,
    Subscribe
}
