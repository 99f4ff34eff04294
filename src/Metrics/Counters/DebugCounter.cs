/*
 * In-memory counter keyed by label, with the empty string as the unlabelled entry. Every read and
 * write of the dictionary takes a lock on the instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Weltetor.Wildcat.Domain.Abstractions.Metrics.Counters;

public class DebugCounter : ICounter
{
    private readonly Dictionary<string, double> _counter;
    private readonly string _name;

    public DebugCounter(string name, string[] subLabels)
    {
        _name = name;
        // The empty key is seeded here and never removed, so Value can read it without a check.
        // Sub-labels start at 0, TryAdd skips duplicates, and a null entry throws.
        _counter = new Dictionary<string, double> { { string.Empty, 0 } };

        if ( subLabels != null )
        {
            foreach ( var sublabel in subLabels )
                _counter.TryAdd(sublabel, 0);
        }
    }

    /// <summary>
    /// Reads only the empty-label entry; increases under other labels do not add to it.
    /// </summary>
    public double Value
    {
        get
        {
            lock ( this )
            {
                return _counter[string.Empty];
            }
        }
    }

    public double this[string label]
    {
        get
        {
            lock ( this )
            {
                // An unknown label throws KeyNotFoundException; labels exist only after
                // construction or a first Increase under them.
                return _counter[label];
            }
        }
    }
                
    [Obsolete]
    public void Increase(double increment = 1, string label = null)
    {
        // A null label counts toward the unlabelled entry, and a label seen for the first time is
        // added at 0 before the increment.
        label ??= string.Empty;

        lock ( this )
        {
            if ( !_counter.ContainsKey(label) )
                _counter.Add(label, 0);

            _counter[label] += increment;
        }
    }

    public void Increase(double increment = 1, params string[] labels)
    {
        // Only the first label is used; an empty array or a null first label counts toward the
        // unlabelled entry. A null array throws.
        var label = labels.Any() ? labels.First() ?? string.Empty : string.Empty;

        lock ( this )
        {
            if ( !_counter.ContainsKey(label) )
                _counter.Add(label, 0);

            _counter[label] += increment;
        }
    }

    public override string ToString()
    {
        return $"COUNTER {_name}: {Value}";
    }
}
