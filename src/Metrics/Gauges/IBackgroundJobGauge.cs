/*
 * Job gauge with paired Start and Finish calls keyed by job name.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Metrics.Gauges;

public interface IBackgroundJobGauge : IMetric
{
    void Start(string job);
    void Finish(string job);
}
