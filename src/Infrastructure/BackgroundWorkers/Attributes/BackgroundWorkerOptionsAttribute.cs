/*
 * Method attribute that carries background job options: a queue name, a retry count and a
 * no-concurrency flag, all fixed at construction.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Infrastructure.BackgroundWorkers.Attributes;

[AttributeUsage(AttributeTargets.Method)]
public class BackgroundWorkerOptionsAttribute : Attribute
{
    public BackgroundWorkerOptionsAttribute()
    {
        // The parameterless form skips validation and leaves RetryAttempts at 0 and
        // DisallowConcurrentExecution false.
        QueueName = BackgroundWorkerQueues.Default;
    }

    public BackgroundWorkerOptionsAttribute(string queueName)
    {
        // Any name that is not one of the BackgroundWorkerQueues constants throws; the longer
        // constructors chain through here, so they validate too.
        if (!BackgroundWorkerQueues.IsValid(queueName))
            throw new ArgumentException("Invalid queue name: " + queueName);

        this.QueueName = queueName;
        this.RetryAttempts = 0;
    }

    public BackgroundWorkerOptionsAttribute(string queueName, int retryAttempts) : this(queueName)
    {
        this.RetryAttempts = retryAttempts;
    }
    
    public BackgroundWorkerOptionsAttribute(string queueName, int retryAttempts, bool disallowConcurrentExecution) : this(queueName, retryAttempts)
    {
        this.DisallowConcurrentExecution = disallowConcurrentExecution;
    }

    public string QueueName { get; }
    public int RetryAttempts { get; }
    public bool DisallowConcurrentExecution { get; }
}
