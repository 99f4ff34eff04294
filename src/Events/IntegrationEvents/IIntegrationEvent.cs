using MediatR;

namespace Weltetor.Wildcat.Domain.Abstractions.Events.IntegrationEvents;

/// <summary>
/// Marks an integration event; its handlers receive it as a MediatR notification.
/// </summary>
public interface IIntegrationEvent : INotification
{
}
