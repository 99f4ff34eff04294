/*
 * Gauge that is moved up or down, by a default step of 1, or set outright, per label values.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Metrics.Gauges;

public interface IGauge : IMetric
{
    void Increase(double increment = 1, params string[] labels);

    void Decrease(double decrement = 1, params string[] labels);

    void Set(double value, params string[] labels);
}
