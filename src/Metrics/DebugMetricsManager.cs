/*
 * Keeps a name-to-metric registry of in-memory debug counters and gauges and sends increase,
 * decrease and set calls to them by name. The registry is static, so every instance of the manager
 * shares the same metrics for the life of the process. Metrics are created in two ways: eagerly
 * through InitializeCounter and InitializeGauge, or on first request through GetCounter and
 * GetGauge. Increase, Decrease and Set only look a name up, and throw ArgumentException when the
 * name is missing or holds the wrong kind of metric. The Obsolete single-label overloads wrap
 * their label in a one-element array and then behave like the params overloads.
 */
using Weltetor.Wildcat.Domain.Abstractions.Metrics.Counters;
using Weltetor.Wildcat.Domain.Abstractions.Metrics.Gauges;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace Weltetor.Wildcat.Domain.Abstractions.Metrics
{
    public class DebugMetricsManager : IMetricsManager
    {
        /// <summary>
        /// Keys are metric names, and a name holds one metric, counter or gauge. Every entry added
        /// by this class is a DebugCounter or a DebugGauge.
        /// </summary>
        private static readonly IDictionary<string, IMetric> _metrics = new ConcurrentDictionary<string, IMetric>();

        /// <summary>
        /// Only gauges can be decreased; a counter or an unknown name ends in ArgumentException.
        /// </summary>
        [Obsolete]
        public void Decrease(string name, double decrement = 1, string label = null)
        {
            var metric = this.GetMetric(name);

            if (metric is IGauge gauge)
            {
                // A null label is still wrapped, giving a one-element array that holds null, which
                // DebugGauge maps to its unlabelled entry.
                gauge.Decrease(decrement, new[] { label });
                return;
            }

            throw new ArgumentException($"Debug metrics manager does not contain a gauge with label {label}");
        }

        public void Decrease(string name, double decrement = 1, params string[] labels)
        {
            var metric = this.GetMetric(name);

            if (metric is IGauge gauge)
            {
                gauge.Decrease(decrement, labels);
                return;
            }

            throw new ArgumentException($"Debug metrics manager does not contain a gauge with label {String.Join(",", labels)}");
        }

        /// <summary>
        /// Creation is double-checked: the lock-free lookup serves names that already exist, and
        /// the second lookup under the lock stops two racing callers from each creating a counter.
        /// The labels are used only when the counter is created; for an existing name they are
        /// ignored.
        /// </summary>
        public ICounter GetCounter(string name, params string[] labels)
        {
            if (_metrics.TryGetValue(name, out var metric))
            {
                return metric is ICounter counter ? counter
                    : throw new ArgumentException($"Debug metrics manager contains a metric with name {name} but it is not a counter");
            }

            lock (_metrics)
            {
                if (_metrics.TryGetValue(name, out metric))
                {
                    return metric as ICounter;
                }

                metric = new DebugCounter(name, labels);
                _metrics.TryAdd(name, metric);
            }

            return metric as ICounter;
        }

        /// <summary>
        /// Uses the same creation pattern as GetCounter, but builds a DebugGauge whose labels start
        /// at zero.
        /// </summary>
        public IGauge GetGauge(string name, params string[] labels)
        {
            if (_metrics.TryGetValue(name, out var metric))
            {
                return metric is IGauge gauge ? gauge
                    : throw new ArgumentException($"Debug metrics manager contains a metric with name {name} but it is not a gauge");
            }

            lock (_metrics)
            {
                if (_metrics.TryGetValue(name, out metric))
                {
                    return metric as IGauge;
                }

                metric = new DebugGauge(name, labels);
                _metrics.TryAdd(name, metric);
            }

            return metric as IGauge;
        }

        /// <summary>
        /// Returns null rather than throwing for an unknown name. Increase, Decrease and Set turn
        /// that null into their ArgumentException, because null matches neither type pattern.
        /// </summary>
        public IMetric GetMetric(string name)
        {
            if (_metrics.TryGetValue(name, out var metric))
            {
                return metric;
            }

            return null;
        }

        [Obsolete]
        public void Increase(string name, double increment = 1, string label = null)
        {
            var metric = this.GetMetric(name);

            if (metric is IGauge gauge)
            {
                gauge.Increase(increment, new[] { label });
                return;
            }

            if (metric is ICounter counter)
            {
                counter.Increase(increment, new[] { label });
                return;
            }

            throw new ArgumentException($"Debug metrics manager does not contain a metric with label {label}");
        }

        /// <summary>
        /// Gauges are tried before counters. Any other kind of metric, or an unknown name, throws.
        /// </summary>
        public void Increase(string name, double increment = 1, params string[] labels)
        {
            var metric = this.GetMetric(name);

            if (metric is IGauge gauge)
            {
                gauge.Increase(increment, labels);
                return;
            }

            if (metric is ICounter counter)
            {
                counter.Increase(increment, labels);
                return;
            }

            // The message lists every label; for example, labels "a" and "b" appear as "a,b".
            throw new ArgumentException($"Debug metrics manager does not contain a metric with label {String.Join(",", labels)}");
        }

        /// <summary>
        /// TryAdd leaves an existing metric of that name in place, so a second initialisation is
        /// ignored, even one of the other kind.
        /// </summary>
        public void InitializeCounter(string name, string description, params string[] labels)
        {
            _metrics.TryAdd(name, new DebugCounter(name, labels));
        }

        public void InitializeGauge(string name, string description, params string[] labels)
        {
            _metrics.TryAdd(name, new DebugGauge(name, labels));
        }

        [Obsolete]
        public void Set(string name, double value, string label = null)
        {
            var metric = this.GetMetric(name);
            if (metric is IGauge gauge)
            {
                gauge.Set(value, new[] { label });
                return;
            }

            throw new ArgumentException($"Debug metrics manager does not contain a gauge with label {label}");
        }

        /// <summary>
        /// Only gauges accept Set; the value replaces the entry for the first label.
        /// </summary>
        public void Set(string name, double value, params string[] labels)
        {
            var metric = this.GetMetric(name);
            if (metric is IGauge gauge)
            {
                gauge.Set(value, labels);
                return;
            }

            throw new ArgumentException($"Debug metrics manager does not contain a gauge with label {string.Join(",", labels)}");
        }
    }
}
