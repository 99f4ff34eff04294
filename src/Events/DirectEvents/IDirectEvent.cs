using MediatR;

namespace Weltetor.Wildcat.Domain.Abstractions.Events.DirectEvents;

/// <summary>
/// Marks a direct event; its handlers receive it as a MediatR notification.
/// </summary>
public interface IDirectEvent : INotification
{
}
