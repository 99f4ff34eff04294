/*
 * Contract for a handler that receives the changed entities and returns an EventResult; its Order
 * defaults to 0 unless the implementer overrides it.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Weltetor.Wildcat.Domain.Abstractions.Events.DatabaseEvents;

public interface IAfterSaveChangesEvent
{
    Task<EventResult> HandleAsync(IReadOnlyCollection<IEntityChange> affectedEntities, CancellationToken cancellationToken);

    int Order => 0;
}
