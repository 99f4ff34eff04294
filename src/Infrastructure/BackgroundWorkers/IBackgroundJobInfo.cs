using System.Linq.Expressions;

namespace Weltetor.Wildcat.Domain.Abstractions.Infrastructure.BackgroundWorkers;

/// <summary>
/// Settings a job type supplies for queueing, retries, concurrency and tagging. The default bodies
/// give no retries, fail on exhaustion, no start delay and no concurrency.
/// </summary>
public interface IBackgroundJobInfo
{
    /// <summary>
    /// Logical link between related background jobs.
    /// </summary>
    Guid? CorrelationId { get; }

    /// <summary>
    /// Gets the name of the queue that the job will be added to.
    /// </summary>
    /// <returns>The queue name.</returns>
    string GetQueueName();

    /// <summary>
    /// Returns an expression that can be used to calculate the delay in seconds for the next retry attempt.
    /// </summary>
    /// <returns>An expression, or null if the default delay should be used.</returns>
    Expression<Func<long, int>>? GetDelayInSecondsByAttempt()
    {
        // Null means the scheduler's default delay between retries is used.
        return null;
    }

    /// <summary>
    /// The number of times the job can be retried on failure. Use GetRetryAttemptExceededAction() to determine what to do when the job has run out of retry attempts.
    /// </summary>
    /// <returns>The number of retry attempts.</returns>
    int GetRetryAttempts()
    {
        // Zero means a failure goes straight to GetRetryAttemptExceededAction.
        return 0;
    }

    /// <summary>
    /// The action to take when the job has exceeded the number of retry attempts.
    /// </summary>
    /// <returns>The action to take when the job has exceeded the number of retry attempts.</returns>
    RetryAttemptsExceededAction GetRetryAttemptExceededAction()
    {
        return RetryAttemptsExceededAction.Fail;
    }

    /// <summary>
    /// Can be overriden to include extra properties as part of the background job tags.
    ///
    /// This is useful for filtering and searching in the dashboard.
    /// </summary>
    IEnumerable<KeyValuePair<string, string>> GetExtraParameters()
    {
        // Returns a new list each call, so callers may add to it freely.
        return new List<KeyValuePair<string, string>>();
    }

    /// <summary>
    /// By default background jobs are disallowed from running concurrently. If they are, an exception will be thrown and they will be queued up for when the job is finished.
    /// If jobs can safely be run concurrently, return false here.
    /// </summary>
    /// <returns>If concurrency is disallowed, true, otherwise false.</returns>
    bool GetDisallowConcurrentExecution()
    {
        // Defaults to true, so two runs of the same job are kept apart unless this is overridden.
        return true;
    }

    /// <summary>
    /// Returns the same instance so calls can be chained.
    /// </summary>
    IBackgroundJobInfo SetCorrelationId(Guid correlationId);

    /// <summary>
    /// When adding the job, the queue item ID will be populated by the Hangfire IJobClient, but if the BackgroundJobInfo needs to know the job ID when performing the job, it can override this method to return it.
    /// </summary>
    /// <returns>The job ID.</returns>
    Guid? GetJobId();

    /// <summary>
    /// If a job has a start delay, it won't be picked up until the specified number of seconds has elapsed. Unlike the <see cref="GetDelayInSecondsByAttempt"/> method, this only applies to the first attempt.
    /// </summary>
    /// <returns>Time to wait before starting processing the job. Minimum resolution is in seconds, so the minimum value is TimeSpan.FromSeconds(1).</returns>
    TimeSpan GetStartDelay()
    {
        // Zero means the job can be picked up at once.
        return TimeSpan.Zero;
    }
    
    
    /// <summary>
    /// Returns underlying type name used by Hangfire's implementation.
    /// 
    /// Changing this may cause the serialized job to be unable to be re-created, depending on the implementation, so be careful.
    /// </summary>
    string GetTypeName()
    {
        // Uses the short type name, so renaming the class changes this value for jobs already
        // stored.
        return this.GetType().Name;
    }
}
