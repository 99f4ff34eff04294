/*
 * Holds an in-memory gauge as a map from label to value, where the empty-string key is the
 * unlabelled value and every other key is a label. Increase, Decrease and Set use only the first
 * label given and treat a missing or null label as the empty key. They create an absent label at
 * zero and then change it while holding a lock on the instance, and Value and the indexer read
 * under the same lock. Example: after Increase(2, "a", "b") and then Decrease(1), entry "a" is 2,
 * "b" is never created, and Value is -1.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Weltetor.Wildcat.Domain.Abstractions.Metrics.Gauges
{
    public class DebugGauge : IGauge
    {
        /// <summary>
        /// string.Empty is the unlabelled entry; it is added at construction and never removed.
        /// </summary>
        private readonly Dictionary<string, double> _gauge;
        private readonly string _name;

        /// <summary>
        /// Sets the unlabelled entry and each sub-label to zero. TryAdd skips duplicate sub-labels,
        /// and a null sub-label makes Dictionary throw ArgumentNullException.
        /// </summary>
        public DebugGauge(string name, string[] subLabels)
        {
            this._name = name;
            this._gauge = new Dictionary<string, double> { { string.Empty, 0 } };

            if (subLabels != null)
            {
                foreach (var subLabel in subLabels)
                {
                    this._gauge.TryAdd(subLabel, 0);
                }
            }
        }

        public double Value
        {
            get
            {
                lock (this)
                {
                    // Reports only the unlabelled entry; labelled amounts are not added into it.
                    return this._gauge[string.Empty];
                }
            }
        }

        /// <summary>
        /// Throws KeyNotFoundException for a label that was never seeded or written; a null label
        /// throws ArgumentNullException.
        /// </summary>
        public double this[string label]
        {
            get
            {
                lock (this)
                {
                    return this._gauge[label];
                }
            }
        }

        [Obsolete]
        public void Increase(double increment = 1, string label = null)
        {
            label = label ?? string.Empty;
            lock (this)
            {
                if (!this._gauge.ContainsKey(label))
                {
                    this._gauge.Add(label, 0);
                }

                this._gauge[label] += increment;
            }
        }
        public void Increase(double increment = 1, params string[] labels)
        {
            // Only the first label counts, and a null first label becomes the empty key. A null
            // labels array makes Any throw ArgumentNullException.
            var label = labels.Any() ? labels.First() ?? string.Empty : string.Empty;
            lock (this)
            {
                if (!this._gauge.ContainsKey(label))
                {
                    this._gauge.Add(label, 0);
                }

                this._gauge[label] += increment;
            }
        }

        [Obsolete]
        public void Decrease(double decrement = 1, string label = null)
        {
            label = label ?? string.Empty;
            lock (this)
            {
                if (!this._gauge.ContainsKey(label))
                {
                    this._gauge.Add(label, 0);
                }

                this._gauge[label] -= decrement;
            }
        }
        public void Decrease(double decrement = 1, params string[] labels)
        {
            var label = labels.Any() ? labels.First() ?? string.Empty : string.Empty;

            lock (this)
            {
                if (!this._gauge.ContainsKey(label))
                {
                    this._gauge.Add(label, 0);
                }

                this._gauge[label] -= decrement;
            }
        }

        [Obsolete]
        public void Set(double value, string label = null)
        {
            label = label ?? string.Empty;

            lock (this)
            {
                if (!this._gauge.ContainsKey(label))
                {
                    this._gauge.Add(label, 0);
                }

                this._gauge[label] = value;
            }
        }

        public void Set(double value, params string[] labels)
        {
            var label = labels.Any() ? labels.First() ?? string.Empty : string.Empty;

            lock (this)
            {
                if (!this._gauge.ContainsKey(label))
                {
                    this._gauge.Add(label, 0);
                }

                this._gauge[label] = value;
            }
        }

        /// <summary>
        /// Prints only the unlabelled value, for example "GAUGE requests: 3".
        /// </summary>
        public override string ToString()
        {
            return $"GAUGE {this._name}: {this.Value}";
        }
    }
}
