/*
 * MediatR notification handler for consumer events. Handle is redeclared with MediatR's signature,
 * so one public method implements both interfaces, and in makes the handler contravariant.
 */
using System.Threading;
using System.Threading.Tasks;
using Weltetor.Wildcat.Domain.Abstractions.Events.ConsumerEvents;
using MediatR;

namespace Weltetor.Wildcat.Domain.Abstractions.Events.ConsumerEventHandlers;

public interface IConsumerEventHandler<in TConsumerEvent> : INotificationHandler<TConsumerEvent>
    where TConsumerEvent : IConsumerEvent
{
    Task Handle(TConsumerEvent consumerEvent, CancellationToken cancellationToken);
}
