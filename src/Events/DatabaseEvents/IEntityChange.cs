/*
 * Pairs an entity with its ChangeType for the event dispatchers.
 */
using Weltetor.Wildcat.Domain.Abstractions.Models;

namespace Weltetor.Wildcat.Domain.Abstractions.Events.DatabaseEvents;

public interface IEntityChange
{
    IEntity Entity { get; }
    ChangeType Type { get; }
}
