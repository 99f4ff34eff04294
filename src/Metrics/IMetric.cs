namespace Weltetor.Wildcat.Domain.Abstractions.Metrics;

/// <summary>
/// Value is the unlabelled total; the indexer reads one label.
/// </summary>
public interface IMetric
{
    double Value { get; }
    double this[string label] { get; }
}
