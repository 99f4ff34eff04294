using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.ExternalIntegrationData.Fortnox;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.ExternalIntegrationData;
/// <summary>
/// Only members tagged 1 to 5 are serialized; Created and Modified have no tag, so they are not
/// sent by protobuf.
/// </summary>
[ProtoContract]
public class ExternalIntegrationData : IMessageQueueDto
{
    public ExternalIntegrationData()
    {

    }

    public ExternalIntegrationData(Guid id, Guid tenantId, IntegrationTypes type, string externalId, FortnoxData fortnoxData, DateTime created, DateTime modified)
    {
        Id = id;
        TenantId = tenantId;
        Type = type;
        ExternalId = externalId;
        FortnoxData = fortnoxData;
        Created = created;
        Modified = modified;
    }

    [ProtoMember(1)]
    public Guid Id { get; set; }
    [ProtoMember(2)]
    public Guid TenantId { get; set; }
    [ProtoMember(3)]
    public IntegrationTypes Type { get; set; }
    [ProtoMember(4)]
    public string ExternalId { get; set; }
    /// <summary>
    /// A nested object that may be null when Type is another integration.
    /// </summary>
    [ProtoMember(5)]
    public FortnoxData FortnoxData { get; set; }
    /// <summary>
    /// No ProtoMember attribute, so after a protobuf round trip this arrives as default(DateTime).
    /// </summary>
    public DateTime Created { get; set; }
    public DateTime Modified { get; set; }

    public Version GetDtoVersion() => new(1, 1);
}
