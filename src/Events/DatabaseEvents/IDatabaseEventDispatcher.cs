/*
 * Disposable dispatcher with before-changes, after-changes and commit methods; the first two take
 * read-only collections of IEntityChange, while CommitChangesAsync takes only a cancellation
 * token.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Weltetor.Wildcat.Domain.Abstractions.Events.DatabaseEvents;

public interface IDatabaseEventDispatcher : IDisposable
{
    Task DispatchBeforeChangesAsync(IReadOnlyCollection<IEntityChange> affectedEntities, CancellationToken cancellationToken);
    Task DispatchAfterChangesAsync(IReadOnlyCollection<IEntityChange> affectedEntities, CancellationToken cancellationToken);
    Task CommitChangesAsync(CancellationToken cancellationToken);
}
