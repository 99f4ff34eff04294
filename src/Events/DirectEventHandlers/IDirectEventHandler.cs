/*
 * MediatR handler for direct events; Handle repeats MediatR's signature, so one public method
 * serves both interfaces, and in makes the handler contravariant.
 */
using System.Threading;
using System.Threading.Tasks;
using Weltetor.Wildcat.Domain.Abstractions.Events.DirectEvents;
using MediatR;

namespace Weltetor.Wildcat.Domain.Abstractions.Events.DirectEventHandlers;

public interface IDirectEventHandler<in TDirectEvent> : INotificationHandler<TDirectEvent>
    where TDirectEvent : IDirectEvent
{
    Task Handle(TDirectEvent directEvent, CancellationToken cancellationToken);
}
