using System.Linq.Expressions;

namespace Weltetor.Wildcat.Domain.Abstractions.Infrastructure.BackgroundWorkers;

/// <summary>
/// Abstraction over the background-job scheduler. Job ids are returned as strings, and the same ids
/// are the inputs to the status, result, requeue and delete members below.
/// </summary>
public interface IBackgroundWorker
{
    /// <summary>
    /// The four Enqueue overloads cover sync and async calls, with or without a resolved instance
    /// of T. Each returns the id of the created job.
    /// </summary>
    string Enqueue(Expression<Action> methodCall);
    string Enqueue(Expression<Func<Task>> methodCall);
    string Enqueue<T>(Expression<Action<T>> methodCall);
    string Enqueue<T>(Expression<Func<T, Task>> methodCall);
    /// <summary>
    /// cronExpression is evaluated in the zone named by timeZoneId. When timeZoneId is null, the
    /// zone is whatever the implementation defaults to.
    /// </summary>
    void AddRecurringJob(string jobId, Expression<Action> methodCall, string cronExpression, string timeZoneId = null);

    (string batchId, IEnumerable<string> fireAndForgetJobIds) EnqueueBatch<TItem>(
        IEnumerable<TItem> items,
        Delegate methodCall,
        string description,
        params object[] parameters);

    /// <summary>
    ///     Creates a new empty batch (a task container) with a random id.
    /// </summary>
    /// <param name="batchName">The human-friendly batch name.</param>
    /// <returns>Created batch id.</returns>
    string CreateEmptyBatch(string batchName);

    /// <summary>
    ///     Creates a new empty batch (a task container) with custom id.
    /// </summary>
    /// <param name="batchId">The batch id.</param>
    /// <param name="batchName">The human-friendly batch name.</param>
    /// <returns>Created batch id.</returns>
    /// <exception cref="BackgroundJobClientException">Batch with the specified id already exists.</exception>
    string CreateEmptyBatch(string batchId, string batchName);

    (string batchId, IEnumerable<string> fireAndForgetJobIds) ContinueBatchWith<TItem>(
        string parentBatchId,
        BatchContinuationOptions batchContinuationOptions,
        IEnumerable<TItem> items,
        Delegate methodCall,
        string description,
        params object[] parameters);

    /// <summary>
    /// Appends a continuation to an existing batch and returns the continuation's job id. The
    /// overload below also takes options that control when the continuation runs.
    /// </summary>
    string ContinueBatchWith(string batchId, Expression<Func<Task>> methodCall);

    string ContinueBatchWith(string batchId,
        Expression<Func<Task>> methodCall,
        BatchContinuationOptions options);

    /// <summary>
    /// Adds a job to a batch that already exists. The bool result tells the caller whether
    /// attaching succeeded.
    /// </summary>
    bool AttachToBatch(string batchId, Expression<Func<Task>> methodCall);

    /// <summary>
    /// The continuation only runs after parentId reaches a state allowed by options. See
    /// JobContinuationOptions.
    /// </summary>
    string ContinueJobWith(string parentId, Expression<Action> methodCall, JobContinuationOptions options);
    string ContinueJobWith(string parentId, Expression<Func<Task>> methodCall, JobContinuationOptions options);

    /// <summary>
    ///     Sets the parameter of a job in all related job states.
    /// </summary>
    /// <param name="jobId">Identifier of the job.</param>
    /// <param name="paramName">Parameter name.</param>
    /// <param name="value">New value to set. Maximum length is 256 characters.</param>
    /// <exception cref="BackgroundJobClientException">Job with the specified id does not exist.</exception>
    void SetJobParameter(string jobId, string paramName, string value);

    /// <summary>
    ///     Gets state of job obj with id as jobId.
    /// </summary>
    Task<BackgroundWorkerStatus> GetWorkerStatus(string jobId, CancellationToken cancellationToken);

    /// <summary>
    /// Reads the stored result of a finished job. T must match the type the job produced; the
    /// string overload returns it unconverted.
    /// </summary>
    Task<T> GetWorkerResult<T>(string workerId, CancellationToken cancellationToken);

    Task<string> GetWorkerResult(string workerId, CancellationToken cancellationToken);

    /// <summary>
    /// Returns the error text recorded for a job, keyed by the same id that Enqueue or Schedule
    /// returned.
    /// </summary>
    Task<string> GetErrorMessage(string workerId, CancellationToken cancellationToken);

    /// <summary>
    ///     Removes jobs which where marked as failures before a given timespan
    /// </summary>
    /// <param name="retentionPeriod"> timespan to use to calculate which records should be removed.</param>
    /// <returns>Number of records that were deleted.</returns>
    Task<long> DeleteFailedJobs(TimeSpan retentionPeriod, CancellationToken cancellationToken);

    /// <summary>
    ///     Removes old jobs which should be removed but are still in HangFire DB
    /// </summary>
    /// <returns>Number of records that were deleted.</returns>
    Task<long> DeleteRemovedRecurringJobs(List<Guid> existingJobIds, CancellationToken cancellationToken);

    /// <summary>
    ///     Creates a new background job based on a specified method call expression
    ///     and schedules it to be enqueued after a specified delay.
    /// </summary>
    /// <param name="methodCall">Method call expression to queue.</param>
    /// <param name="delay"> Delay for an enqueueing in a queue.</param>
    string Schedule(Expression<Func<Task>> methodCall, TimeSpan delay);

    /// <summary>
    /// Same as Schedule, but the job is placed on the named queue instead of the default one.
    /// </summary>
    string Schedule(string queueName, Expression<Func<Task>> methodCall, TimeSpan delay);

    /// <summary>
    ///     Gets scheduled Hangfire Job ID from custom ID assigned when added to queue.
    /// </summary>
    /// <param name="customJobId">Job ID assigned on creation</param>
    /// <returns>The responsibility of making sure only one job ID will be returned for a custom ID lies on the caller</returns>
    Task<string> GetScheduledJobIdFromCustomJobId(string customJobId, CancellationToken cancellationToken);

    /// <summary>
    ///     Gets scheduled Hangfire Job ID from custom ID assigned when added to queue.
    /// </summary>
    /// <param name="customJobId">Job ID assigned on creation</param>
    /// <param name="customJobIdKey">The key</param>
    /// <returns>The responsibility of making sure only one job ID will be returned for a custom ID lies on the caller</returns>
    Task<string> GetScheduledJobIdFromCustomIdAndKey(string customJobId,
        string customJobIdKey,
        CancellationToken cancellationToken);

    /// <summary>
    ///     Requeues a job that exists.
    /// </summary>
    /// <returns>Whether requeue was successful or not. Requeue fails job don't have anymore the scheduled state, e.g. processing or finished.</returns>
    Task<bool> RequeueScheduledJob(string jobId, CancellationToken cancellationToken);

    /// <summary>
    /// Creates the semaphore or changes its limit. maxCount is the number of holders allowed at
    /// once.
    /// </summary>
    void AddOrUpdateSemaphore(string semaphoreId, int maxCount, string description = null);

    /// <summary>
    ///     Requeues a job that exists with a delay.
    /// </summary>
    /// <returns>Whether requeue was successful or not. Requeue fails job don't have anymore the scheduled state, e.g. processing or finished.</returns>
    Task<bool> RequeueScheduledJob(string jobId, TimeSpan delay, CancellationToken cancellationToken);

    /// <summary>
    ///     Deletes a job that exists but only when it is on the scheduled state.
    /// </summary>
    /// <returns>Whether delete was successful or not. Delete fails job don't have anymore the scheduled state, e.g. processing or finished.</returns>
    Task<bool> DeleteScheduledJob(string jobId, CancellationToken cancellationToken);

    /// <summary>
    ///     Deletes a job that exists.
    /// </summary>
    /// <returns>Whether delete was successful or not.</returns>
    Task<bool> DeleteJob(string jobId, CancellationToken cancellationToken);

    /// <summary>
    ///     Cancel a batch job that exists.
    /// </summary>
    /// <returns>Whether cancel was successful or not.</returns>
    Task<bool> CancelBatchJob(string batchId);
}
