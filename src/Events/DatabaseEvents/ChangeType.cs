/*
 * Entity change kinds; Unchanged is 0 and the default.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Events.DatabaseEvents;

public enum ChangeType
{
    Unchanged = 0,
    Insert = 1,
    Update = 2,
    Delete = 3  
}
