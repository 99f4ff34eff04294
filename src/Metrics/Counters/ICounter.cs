/*
 * Counter metric exposing only Increase, with a default step of 1 and optional label values.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Metrics.Counters;

public interface ICounter : IMetric
{
    void Increase(double increment = 1, params string[] label);
}
