/*
 * SignalR group gauge with join, leave, connect and disconnect calls keyed by group.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Metrics.Gauges;

public interface ISignalRGroupGauge : IMetric
{
    void Join(string group);
    void Leave(string group);
    void Connect(string group);
    void Disconnect(string group);
}
