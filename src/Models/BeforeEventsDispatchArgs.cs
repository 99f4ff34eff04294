/*
 * Event arguments that carry an IEntity in a settable Entity property.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Models;

public class BeforeEventsDispatchArgs(IEntity entity) : EventArgs
{
    public IEntity Entity { get; set; } = entity;
}
