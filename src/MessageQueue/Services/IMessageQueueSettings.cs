namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Services;

/// <summary>
/// Marks the settings that a message-queue migration starts from.
/// </summary>
public interface IMessageQueueSettings
{
}
