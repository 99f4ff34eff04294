/*
 * Declares the contract for handling one inbox event type as a MediatR notification handler, so
 * published events of that type reach it.
 */
using Weltetor.Wildcat.Domain.Abstractions.Events.InboxEvents;
using MediatR;
using System.Threading;
using System.Threading.Tasks;

namespace Weltetor.Wildcat.Domain.Abstractions.Events.InboxEventHandlers
{
    public interface IInboxEventHandler<in TInboxEvent> : INotificationHandler<TInboxEvent>
        where TInboxEvent : IInboxEvent
    {
        Task Handle(TInboxEvent inboxEvent, CancellationToken cancellationToken);
    }
}
