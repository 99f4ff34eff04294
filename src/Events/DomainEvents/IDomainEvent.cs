using MediatR;

namespace Weltetor.Wildcat.Domain.Abstractions.Events.DomainEvents;

/// <summary>
/// Marks a domain event; its handlers receive it as a MediatR notification.
/// </summary>
public interface IDomainEvent : INotification
{
}
