/*
 * PostMessage builds and returns an envelope from a topic, event type and DTOs, with culture and
 * original time optional; Send returns a message queue result.
 */
using System.Globalization;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue;

public interface IMessageBox
{
    IEnvelope PostMessage(string topic, EventTypes eventType,
        IReadOnlyCollection<IMessageQueueDto> data, CultureInfo? cultureInfo = null,
        DateTime? originalTime = null);

    Task<IMessageQueueResult> Send(CancellationToken cancellationToken);
}
