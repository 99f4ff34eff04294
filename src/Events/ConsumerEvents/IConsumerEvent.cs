using MediatR;

namespace Weltetor.Wildcat.Domain.Abstractions.Events.ConsumerEvents;

/// <summary>
/// Marks a consumer event; its handlers receive it as a MediatR notification.
/// </summary>
public interface IConsumerEvent : INotification
{
}
