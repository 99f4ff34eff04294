/*
 * Lists entity tracking states, each with a fixed explicit numeric value.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum EntityState
{
    /// <summary>
    /// Being zero, Detached is what default(EntityState) and unset fields hold.
    /// </summary>
    Detached = 0,
    Added = 1,
    Unchanged = 2,
    Modified = 3,
    Deleted = 4,
}
