/*
 * Produce result: done flag, processed count, optional exception and an awaitable completion.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue;

public interface IMessageQueueResult
{
    bool IsDone { get; }
    long MessagesProcessed { get; }
    Exception? Exception { get; }
    Task WaitForCompletion(CancellationToken cancellationToken);
}
