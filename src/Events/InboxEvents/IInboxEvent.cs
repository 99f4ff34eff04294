using MediatR;

namespace Weltetor.Wildcat.Domain.Abstractions.Events.InboxEvents;

/// <summary>
/// Marks an inbox event; its handlers receive it as a MediatR notification.
/// </summary>
public interface IInboxEvent : INotification
{
}
