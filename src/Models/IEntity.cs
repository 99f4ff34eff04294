/*
 * Base entity with a settable Guid id, created and modified times, and three mutable event lists
 * (domain, direct and integration), plus AddEntityEvents, which takes a change type.
 */
using Weltetor.Wildcat.Domain.Abstractions.Events.DatabaseEvents;
using Weltetor.Wildcat.Domain.Abstractions.Events.DirectEvents;
using Weltetor.Wildcat.Domain.Abstractions.Events.DomainEvents;
using Weltetor.Wildcat.Domain.Abstractions.Events.IntegrationEvents;

namespace Weltetor.Wildcat.Domain.Abstractions.Models;

public interface IEntity
{
    public Guid Id { get; set; }
    public DateTime Created { get; set; }
    public DateTime Modified { get; set; }

    IList<IDomainEvent> DomainEvents { get; }
    IList<IDirectEvent> DirectEvents { get; }
    IList<IIntegrationEvent> IntegrationEvents { get; }

    void AddEntityEvents(ChangeType changeType);
}
