/*
 * Consumer run context: assigned partitions, cancellation token, consumer thread, running task
 * count and a setter for the task limit.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue;

public interface IMessageQueueConsumerContext
{
    IReadOnlyCollection<AssignPartition> ConsumeTopics { get; }
    CancellationToken CancellationToken { get; }
    Thread ConsumerThread { get; }
    long CurrentTasks { get; }
    void SetMaxConcurrentTasks(long maxTasks);
}
