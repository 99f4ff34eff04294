/*
 * MediatR handler for integration events; Handle mirrors MediatR's signature, so one public method
 * covers both interfaces, and in lets a handler of a base event type take derived events.
 */
using System.Threading;
using System.Threading.Tasks;
using Weltetor.Wildcat.Domain.Abstractions.Events.IntegrationEvents;
using MediatR;

namespace Weltetor.Wildcat.Domain.Abstractions.Events.IntegrationEventHandlers;

public interface IIntegrationEventHandler<in TIntegrationEvent> : INotificationHandler<TIntegrationEvent>
    where TIntegrationEvent : IIntegrationEvent
{
    Task Handle(TIntegrationEvent integrationEvent, CancellationToken cancellationToken);
}
