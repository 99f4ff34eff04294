/*
 * Message-queue DTO carrying one client's id and a last-online timestamp, serialized by
 * protobuf-net through its two tagged properties.
 */
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Outlets.Clients;

[ProtoContract]
public class ClientLastOnlineUpdated : IMessageQueueDto
{
    /// <summary>
    /// Created once per type, so GetDtoVersion hands back the same Version instance on every call.
    /// </summary>
    private static readonly Version _version = new(1, 0);

    public ClientLastOnlineUpdated(Guid clientId, DateTime lastOnline)
    {
        ClientId = clientId;
        LastOnline = lastOnline;
    }

    public ClientLastOnlineUpdated() { }
    
    [ProtoMember(1)]    
    public Guid ClientId { get; set; }
    
    [ProtoMember(2)]
    public DateTime LastOnline { get; set; }
    
    public Version GetDtoVersion()
    {
        return _version;
    }
}
