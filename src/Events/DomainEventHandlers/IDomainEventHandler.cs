/*
 * MediatR handler for domain events; the redeclared Handle matches MediatR's, so one public method
 * implements both interfaces, and in allows contravariance.
 */
using System.Threading;
using System.Threading.Tasks;
using Weltetor.Wildcat.Domain.Abstractions.Events.DomainEvents;
using MediatR;

namespace Weltetor.Wildcat.Domain.Abstractions.Events.DomainEventHandlers;

public interface IDomainEventHandler<in TDomainEvent> : INotificationHandler<TDomainEvent> where TDomainEvent : IDomainEvent
{
    Task Handle(TDomainEvent domainEvent, CancellationToken cancellationToken);
}
