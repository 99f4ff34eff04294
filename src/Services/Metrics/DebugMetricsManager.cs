/*
 * Keeps every counter and gauge in one static concurrent dictionary keyed by name, so all manager
 * instances see the same metrics. Metrics enter it either through the Initialize methods, which
 * refuse an existing name, or lazily through GetCounter and GetGauge, which create one on first
 * request. Increase, Decrease and Set look the metric up by name and pass the amount and label on
 * to it, throwing ArgumentException when no metric of a fitting kind exists.
 */
using Weltetor.Wildcat.Domain.Abstractions.Metrics.Counters;
using Weltetor.Wildcat.Domain.Abstractions.Metrics.Gauges;
using Weltetor.Wildcat.Domain.Abstractions.Metrics;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace Weltetor.Wildcat.Domain.Abstractions.Services.Metrics
{
    public class DebugMetricsManager : IMetricsManager
    {
        /// <summary>
        /// Static, so the registry is shared across instances; the concurrent type allows lock-free
        /// reads, while lazy creation locks on this same object.
        /// </summary>
        private static readonly IDictionary<string, IMetric> Metrics = new ConcurrentDictionary<string, IMetric>();

        public void Decrease(string name, double decrement = 1, string label = null)
        {
            var metric = GetMetric(name);

            // A missing name yields a null metric, which fails this check and throws, as does a
            // counter, since only gauges can be decreased here.
            if (metric is IGauge)
            {
                (metric as IGauge).Decrease(decrement, label);
            }
            else
            {
                throw new ArgumentException("Debug metrics manager does not contain a gauge with label " + label);
            }
        }

        public ICounter GetCounter(string label, string[] subLabels = null)
        {
            if (Metrics.TryGetValue(label, out var metric))
            {
                if (metric is ICounter)
                {
                    return metric as ICounter;
                }

                throw new ArgumentException("Debug metrics manager contains a metric with label " + label + " but it is not a counter");
            }

            // Double-checked creation: two callers that both miss the first lookup serialize here,
            // and the second finds the first one's counter instead of adding another. GetGauge
            // locks the same object.
            lock (Metrics)
            {
                if (Metrics.TryGetValue(label, out metric))
                {
                    return metric as ICounter;
                }
                metric = new DebugCounter(label, subLabels);
                Metrics.TryAdd(label, metric);
            }

            return metric as ICounter;
        }

        public IGauge GetGauge(string label, string[] subLabels = null)
        {
            if (Metrics.TryGetValue(label, out var gauge))
            {
                if (gauge is IGauge)
                {
                    return gauge as IGauge;
                }

                throw new ArgumentException("Debug metrics manager contains a metric with label " + label + " but it is not a gauge");
            }

            lock (Metrics)
            {
                if (Metrics.TryGetValue(label, out gauge))
                {
                    return gauge as IGauge;
                }
                gauge = new DebugGauge(label, subLabels);
                Metrics.TryAdd(label, gauge);
            }

            return gauge as IGauge;
        }

        public IMetric GetMetric(string name)
        {
            if (Metrics.TryGetValue(name, out var metric))
            {
                return metric;
            }

            // Absence is reported as null, not as an exception; the update methods rely on their
            // type checks to reject it.
            return null;
        }

        public void Increase(string name, double increment = 1, string label = null)
        {
            var metric = GetMetric(name);
            {
                // Unlike Decrease and Set, this accepts both kinds, so Increase("requests") adds 1
                // to a registered counter with no label.
                if (metric is IGauge)
                {
                    (metric as IGauge).Increase(increment, label);
                }
                else if (metric is ICounter)
                {
                    (metric as ICounter).Increase(increment, label);
                }
                else
                {
                    throw new ArgumentException("Debug metrics manager does not contain a metric with label " + label);
                }
            }
        }

        public void InitializeCounter(string name, string description, IEnumerable<string> lables)
        {
            if (Metrics.ContainsKey(name))
            {
                throw new ArgumentException("Debug metrics manager already contain a metric with label " + name);
            }
            // Only the name and the labels, copied to an array, reach the counter; a null label
            // sequence makes ToArray throw ArgumentNullException.
            Metrics.TryAdd(name, new DebugCounter(name, lables.ToArray()));
        }

        public void InitializeGauge(string name, string description, IEnumerable<string> lables)
        {
            if (Metrics.ContainsKey(name))
            {
                throw new ArgumentException("Debug metrics manager already contain a metric with label " + name);
            }
            Metrics.TryAdd(name, new DebugGauge(name, lables.ToArray()));
        }

        public void Set(string name, double value, string label = null)
        {
            var metric = GetMetric(name);

            // Only gauges accept an absolute value; a counter or unknown name throws.
            if (metric is IGauge)
            {
                (metric as IGauge).Set(value, label);
            }
            else
            {
                throw new ArgumentException("Debug metrics manager does not contain a gauge with label " + label);
            }
        }
    }
}
