/*
 * Migration step with an order, name and lock flag; ExecuteAsync gets topic settings, nullable
 * earlier metadata, a message box and a nullable admin, and returns new metadata.
 */
using Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Clients;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue;

public interface IQueueMigration
{
    int Order { get; }
    string Name { get; }
    bool RequireLock { get; }

    public IDisposable? ToDisposeWhenDone { get; set; }

    Task<QueueMigrationMetadata> ExecuteAsync(
        MessageQueueTopicSettings messageQueueSettings,
        QueueMigrationMetadata? previousData,
        IMessageBox messageBox,
        IAdmin? admin,
        CancellationToken cancellationToken);
}
