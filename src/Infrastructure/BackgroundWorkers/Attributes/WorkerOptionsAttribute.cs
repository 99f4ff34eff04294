/*
 * Declares a method attribute holding a queue name and retry count; any queue name passed in is
 * checked with BackgroundWorkerQueues.IsValid, and a failing name throws ArgumentException before
 * any property is set.
 */
using System;

namespace Weltetor.Wildcat.Domain.Abstractions.Infrastructure.BackgroundWorkers.Attributes;

/// <summary>
/// Options for a background worker job. Queue names must be valid according to BackgroundWorkerQueues.
/// </summary>
[AttributeUsage(AttributeTargets.Method)]
public class WorkerOptionsAttribute : Attribute
{
    public WorkerOptionsAttribute()
    {
        // This constructor skips validation and leaves RetryAttempts at its default of 0.
        QueueName = BackgroundWorkerQueues.Default;
    }

    public WorkerOptionsAttribute(string queueName)
    {
        if (!BackgroundWorkerQueues.IsValid(queueName))
            throw new ArgumentException($"Invalid queue name: {queueName}");
        QueueName = queueName;
        RetryAttempts = 0;
    }

    public WorkerOptionsAttribute(string queueName, int retryAttempts) : this(queueName)
    {
        RetryAttempts = retryAttempts;
    }

    public string QueueName { get; }
    public int RetryAttempts { get; }
}
