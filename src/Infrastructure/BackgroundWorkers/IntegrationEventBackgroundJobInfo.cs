/*
 * Base class for integration event jobs that overrides some interface defaults: it uses the
 * integration-events queue, allows concurrent execution and allows 100 retries. Its other members
 * return the same values as the interface defaults, and derived classes can override any of them.
 */
using System.Linq.Expressions;

namespace Weltetor.Wildcat.Domain.Abstractions.Infrastructure.BackgroundWorkers;

public abstract class IntegrationEventBackgroundJobInfo : IBackgroundJobInfo
{
    public virtual Guid? CorrelationId { get; private set; }
    
    public virtual Expression<Func<long, int>>? GetDelayInSecondsByAttempt()
    {
        return null;
    }

    public virtual string GetQueueName()
    {
        return BackgroundWorkerQueues.IntegrationEvents;
    }

    public virtual bool GetDisallowConcurrentExecution()
    {
        return false;
    }

    public virtual int GetRetryAttempts()
    {
        return 100;
    }

    public virtual IBackgroundJobInfo SetCorrelationId(Guid correlationId)
    {
        // CorrelationId has a private setter, so this is the only way to set it; returning this
        // lets calls chain.
        this.CorrelationId = correlationId;
        return this;
    }

    public virtual Guid? GetJobId()
    {
        return null;
    }

    public virtual IEnumerable<KeyValuePair<string, string>> GetExtraParameters()
    {
        return new List<KeyValuePair<string, string>>();
    }

    public virtual RetryAttemptsExceededAction GetRetryAttemptExceededAction()
    {
        return RetryAttemptsExceededAction.Fail;
    }

    public virtual TimeSpan GetStartDelay()
    {
        return TimeSpan.Zero;
    }
}
