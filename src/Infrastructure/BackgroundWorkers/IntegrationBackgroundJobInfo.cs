/*
 * Base for job descriptions that always target the integration events queue and carry an optional
 * correlation id.
 */
using System;

namespace Weltetor.Wildcat.Domain.Abstractions.Infrastructure.BackgroundWorkers;

public abstract class IntegrationBackgroundJobInfo : IBackgroundJobInfo
{
    public Guid? CorrelationId { get; private set; } = null;
    public string GetQueueName() => BackgroundWorkerQueues.IntegrationEvents;
    public virtual Guid? GetJobId() => null;

    public IBackgroundJobInfo SetCorrelationId(Guid correlationId)
    {
        this.CorrelationId = correlationId;
        // Returns this same instance so setting the id can be chained.
        return this;
    }
}
