/*
 * Carries one tenant's record for an external integration as a protobuf message. It holds the
 * record id, the tenant, an IntegrationTypes value, the id used on the external side, a nested
 * FortnoxData with auth tokens, and timestamps. FortnoxData and its FortnoxAuthToken are protobuf
 * contracts too, so the whole tree is written as nested messages under field 5.
 */
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.ExternalIntegrationData.Fortnox;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.ExternalIntegrationData;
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
    [ProtoMember(5)]
    public FortnoxData FortnoxData { get; set; }
    [ProtoMember(6)]
    public DateTime Created { get; set; }
    [ProtoMember(7)]
    public DateTime Modified { get; set; }

    public Version GetDtoVersion() => new(1, 1);
}
