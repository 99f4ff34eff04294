/*
 * Hook that receives entity changes as a read-only collection and returns an EventResult.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Weltetor.Wildcat.Domain.Abstractions.Events.DatabaseEvents;

public interface IBeforeSaveChangesEvent
{
    Task<EventResult> HandleAsync(IReadOnlyCollection<IEntityChange> affectedEntities, CancellationToken cancellationToken);
}
