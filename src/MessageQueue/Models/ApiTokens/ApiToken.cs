/*
 * Protobuf message form of an API token for the message queue. ApiTokenDto.CreateMessageQueueDto
 * builds it, and an ApiTokenDto constructor reads it back. It carries only the IsDisabled flag,
 * not the Disabled timestamp.
 */
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.ApiTokens;

[ProtoContract]
public class ApiToken : IMessageQueueDto
{
    public ApiToken(
        Guid id,
        Guid tenantId,
        Guid? outletId,
        DateTime created,
        DateTime modified,
        string name,
        Guid accessToken,
        bool isDisabled)
    {
        Id = id;
        TenantId = tenantId;
        OutletId = outletId;
        Created = created;
        Modified = modified;
        Name = name;
        AccessToken = accessToken;
        IsDisabled = isDisabled;
    }

    /// <summary>
    /// Parameterless constructor for deserializers that fill the settable properties.
    /// </summary>
    public ApiToken() { }

    /// <summary>
    /// Protobuf field numbers identify members on the wire, so existing numbers must stay stable.
    /// </summary>
    [ProtoMember(1)]
    public Guid Id { get; set; }

    [ProtoMember(2)]
    public Guid TenantId { get; set; }

    [ProtoMember(3)]
    public Guid? OutletId { get; set; }

    [ProtoMember(4)]
    public DateTime Created { get; set; }

    [ProtoMember(5)]
    public DateTime Modified { get; set; }

    [ProtoMember(6)]
    public string Name { get; set; } = null!;

    [ProtoMember(7)]
    public Guid AccessToken { get; set; }

    [ProtoMember(8)]
    public bool IsDisabled { get; set; }

    /// <summary>
    /// Reports a fixed format version of 1.0 written into the code, not read from attributes.
    /// </summary>
    public Version GetDtoVersion()
    {
        return new Version(1, 0);
    }
}
