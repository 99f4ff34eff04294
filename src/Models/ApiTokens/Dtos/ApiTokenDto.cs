/*
 * Snapshot of an API token, read-only from outside, passed between the aggregate, its domain
 * events and the message queue. It can be serialized with Protobuf and, through its
 * JsonConstructor, with Newtonsoft.Json. It converts to and from the queue message type, which
 * lacks the Disabled timestamp. Equality compares only id, tenant, outlet, name and access token.
 */
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.MessageQueue;
using Newtonsoft.Json;
using ProtoBuf;
using MessageQueueApiToken = Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.ApiTokens.ApiToken;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.ApiTokens.Dtos;

[ProtoContract]
public class ApiTokenDto : Dto<ApiTokenDto>, IMessageQueueDtoable<MessageQueueApiToken>, IEntityDto
{
    [JsonConstructor]
    public ApiTokenDto(
        Guid id,
        Guid tenantId,
        Guid? outletId,
        DateTime created,
        DateTime modified,
        DateTime? disabled,
        string name,
        Guid accessToken,
        bool isDisabled)
    {
        Id = id;
        TenantId = tenantId;
        OutletId = outletId;
        Created = created;
        Modified = modified;
        Disabled = disabled;
        Name = name;
        AccessToken = accessToken;
        IsDisabled = isDisabled;
    }

    /// <summary>
    /// The queue message has no Disabled timestamp, so Disabled stays null here even when
    /// IsDisabled is true.
    /// </summary>
    public ApiTokenDto(MessageQueueApiToken apiToken)
    {
        Id = apiToken.Id;
        TenantId = apiToken.TenantId;
        OutletId = apiToken.OutletId;
        Created = apiToken.Created;
        Modified = apiToken.Modified;
        Name = apiToken.Name;
        AccessToken = apiToken.AccessToken;
        IsDisabled = apiToken.IsDisabled;
    }

    #region Mapper
    /// <summary>
    /// For the mapper and for serializers that need a parameterless constructor.
    /// </summary>
    private ApiTokenDto() { }
    #endregion Mapper

    /// <summary>
    /// Field numbers 1 to 9 define this type's Protobuf layout, which differs from the queue
    /// message: there Disabled is absent and Name is field 6.
    /// </summary>
    [ProtoMember(1)]
    public Guid Id { get; private set; }

    [ProtoMember(2)]
    public Guid TenantId { get; private set; }

    [ProtoMember(3)]
    public Guid? OutletId { get; private set; }

    [ProtoMember(4)]
    public DateTime Created { get; private set; }

    [ProtoMember(5)]
    public DateTime Modified { get; private set; }

    [ProtoMember(6)]
    public DateTime? Disabled { get; private set; }

    [ProtoMember(7)]
    public string Name { get; private set; } = null!;

    [ProtoMember(8)]
    public Guid AccessToken { get; private set; }

    [ProtoMember(9)]
    public bool IsDisabled { get; private set; }

    /// <summary>
    /// Copies all nine values into a new instance.
    /// </summary>
    public override ApiTokenDto CopyOf()
        => new ApiTokenDto(Id, TenantId, OutletId, Created, Modified, Disabled, Name, AccessToken, IsDisabled);

    /// <summary>
    /// Drops Disabled, since the queue message keeps only the IsDisabled flag.
    /// </summary>
    public MessageQueueApiToken CreateMessageQueueDto()
    {
        return new MessageQueueApiToken(
            Id,
            TenantId,
            OutletId,
            Created,
            Modified,
            Name,
            AccessToken,
            IsDisabled);
    }

    /// <summary>
    /// Created, Modified, Disabled and IsDisabled are left out, so enabling or disabling a token
    /// does not change DTO equality.
    /// </summary>
    protected override IEnumerable<object> GetEqualityComponents()
    {
        yield return Id;
        yield return TenantId;
        // The null-forgiving operator only silences the warning; a null OutletId is yielded as
        // null.
        yield return OutletId!;
        yield return Name;
        yield return AccessToken;
    }
}
