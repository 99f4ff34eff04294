/*
 * SignalR hub gauge with connect and disconnect calls keyed by hub name.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Metrics.Gauges;

public interface ISignalRHubGauge : IMetric
{
    void Connect(string hub);
    void Disconnect(string hub);
}
