/*
 * Defines how callers register counters and gauges by name and then update them, either up front
 * through the Initialize methods or on demand through GetGauge and GetCounter.
 */
using Weltetor.Wildcat.Domain.Abstractions.Metrics.Counters;
using Weltetor.Wildcat.Domain.Abstractions.Metrics.Gauges;
using Weltetor.Wildcat.Domain.Abstractions.Metrics;
using System.Collections.Generic;

namespace Weltetor.Wildcat.Domain.Abstractions.Services.Metrics
{
    public interface IMetricsManager
    {
        void InitializeCounter(string name, string description, IEnumerable<string> lables);

        void InitializeGauge(string name, string description, IEnumerable<string> lables);

        IMetric GetMetric(string name);

        IGauge GetGauge(string label, string[] subLabels = null);

        ICounter GetCounter(string label, string[] subLabels = null);

        /// <summary>
        /// The optional label is passed on with the amount to the metric found by name.
        /// </summary>
        void Increase(string name, double increment = 1, string label = null);

        void Decrease(string name, double decrement = 1, string label = null);

        void Set(string name, double value, string label = null);
    }
}
