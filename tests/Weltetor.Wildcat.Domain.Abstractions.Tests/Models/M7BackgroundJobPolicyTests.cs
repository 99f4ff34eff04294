/*
 * Checks the background job policy. Queue names come from a fixed set, the options attribute
 * refuses unknown queues, and integration event jobs have fixed defaults. Both job settings types
 * need DeleteOlderThan to be valid.
 */
using Weltetor.Wildcat.Domain.Abstractions.Infrastructure.BackgroundWorkers;
using Weltetor.Wildcat.Domain.Abstractions.Infrastructure.BackgroundWorkers.Attributes;
using ModelJobSettings = Weltetor.Wildcat.Domain.Abstractions.Models.BackgroundJobSettings;

namespace Weltetor.Wildcat.Domain.Abstractions.Tests.Models;

public class M7BackgroundJobPolicyTests
{
    private class SyncJob : IntegrationEventBackgroundJobInfo { }

    [Fact]
    public void Background_job_policy_checks_queues_and_gives_integration_defaults()
    {
        Assert.True(BackgroundWorkerQueues.IsValid("integration-events"));
        // "Default" is not in the set of queue names.
        Assert.False(BackgroundWorkerQueues.IsValid("Default"));
        Assert.Throws<ArgumentException>(() => new BackgroundWorkerOptionsAttribute("unknown"));

        IBackgroundJobInfo job = new SyncJob();
        // With no options attribute, an integration event job runs on the integration-events queue
        // with 100 retries, allows concurrent runs and fails once retries run out.
        Assert.Equal("integration-events", job.GetQueueName());
        Assert.Equal(100, job.GetRetryAttempts());
        Assert.False(job.GetDisallowConcurrentExecution());
        Assert.Equal(RetryAttemptsExceededAction.Fail, job.GetRetryAttemptExceededAction());

        Assert.False(new BackgroundJobSettings().IsValid());
        Assert.False(new ModelJobSettings().IsValid());
        Assert.True(new ModelJobSettings { DeleteOlderThan = TimeSpan.FromDays(1) }.IsValid());
    }
}
