/*
 * Holds one connection's id and its remote and local addresses and ports as read-only values set
 * by the constructor. Addresses stay strings and ports are not range-checked, so whatever the
 * caller passes is kept as given.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Models.HttpContexts;

public class ConnectionInfo
{
    public ConnectionInfo(
        string id,
        string remoteIpAddress,
        int remotePort,
        string localIpAddress,
        int localPort)
    {
        this.Id = id;
        this.RemoteIpAddress = remoteIpAddress;
        this.RemotePort = remotePort;
        this.LocalIpAddress = localIpAddress;
        this.LocalPort = localPort;
    }

    public string Id { get; }
    public string RemoteIpAddress { get; }
    public int RemotePort { get; }
    public string LocalIpAddress { get; }
    public int LocalPort { get; }
}
