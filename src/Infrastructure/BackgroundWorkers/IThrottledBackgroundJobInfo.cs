namespace Weltetor.Wildcat.Domain.Abstractions.Infrastructure.BackgroundWorkers;

/// <summary>
/// Opt-in for jobs limited by a distributed semaphore or mutex.
/// </summary>
public interface IThrottledBackgroundJobInfo
{
    /// <summary>
    ///     The name of the distributed semaphore used to determine if the job can run concurrently.
    /// </summary>
    /// <returns>The name of the semaphore.</returns>
    string GetSemaphoreId();

    /// <summary>
    ///     If throttling limit is exceeded, there's two options - either retry the job, or turn it in to a no-op and skip operation.
    ///     RetryJob will fail the job but will allow it to be retried with RETRY_PRIORITY, so in time it will eventually go ahead.
    ///     SkipJob will return ActionResult::NoOp, which will complete the job successfully, so will not be retried by the configured retry policy.
    /// </summary>
    /// <returns>Action to take when throttling limit has been exceeded. Defaults to RetryJob, if not overridden.</returns>
    ThrottlingLimitExceededAction GetThrottlingLimitExceededAction()
    {
        // By default a throttled job is retried later rather than dropped.
        return ThrottlingLimitExceededAction.RetryJob;
    }

    /// <summary>
    ///     Override to change the amount of time that might elapse before the job should be retried.
    /// </summary>
    /// <returns>The time that should be waited for before retrying.</returns>
    TimeSpan GetThrottlingLimitExceededRetryDelay()
    {
        // With the default RetryJob action, a throttled job waits 30 seconds before it is tried
        // again.
        return TimeSpan.FromSeconds(30);
    }

    /// <summary>
    ///     Jobs that don't have the <see cref="ThrottledBackgroundJobExecuter{TArgs, TJobInfo,ILockControl,ISemaphoreControl}" /> as a base class use a mutex instead of a semaphore to ensure isolated execution.
    ///     They can still use throttling however.
    /// </summary>
    string? GetMutexId();
}
