/*
 * Result returned by a database event handler; the parameterless constructor leaves
 * RequiresUnitOfWorkSaveChanges false.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Events.DatabaseEvents;

public class EventResult
{
    public EventResult(bool requiresUnitOfWorkSaveChanges)
    {
        RequiresUnitOfWorkSaveChanges = requiresUnitOfWorkSaveChanges;
    }

    public EventResult()
    {
    }

    public bool RequiresUnitOfWorkSaveChanges { get; }
}
