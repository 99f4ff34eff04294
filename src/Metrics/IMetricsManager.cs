/*
 * Named metric registry: InitializeCounter and InitializeGauge take a description and label names;
 * metrics are fetched by name, or changed through Increase, Decrease and Set by name with label
 * values, with steps defaulting to 1.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Metrics;

public interface IMetricsManager
{
    void InitializeCounter(string name, string description, params string[] labels);
    void InitializeGauge(string name, string description, params string[] labels);
    IMetric GetMetric(string name);
    Gauges.IGauge GetGauge(string name, params string[] labels);
    Counters.ICounter GetCounter(string name, params string[] labels);

    void Increase(string name, double increment = 1, params string[] labels);
    void Decrease(string name, double decrement = 1, params string[] labels);
    void Set(string name, double value, params string[] labels);
}
