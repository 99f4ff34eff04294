/*
 * Request gauge with paired Start and Finish calls keyed by path.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Metrics.Gauges;

public interface IControllerRequest : IMetric
{
    void Start(string path);
    void Finish(string path);
}
