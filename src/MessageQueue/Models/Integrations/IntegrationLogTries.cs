/*
 * Records one attempt within an IntegrationLog: its id, a TryResultTypes outcome, a free-form Data
 * string and timestamps, as five protobuf fields. It implements IMessageQueueDto with its own
 * version, 1.1, apart from the parent log's.
 */
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Integrations;
[ProtoContract]
public class IntegrationLogTries : IMessageQueueDto
{
    public IntegrationLogTries()
    {
    }

    public IntegrationLogTries(Guid id, TryResultTypes type, string data, DateTime created, DateTime modified)
    {
        Id = id;
        Type = type;
        Data = data;
        Created = created;
        Modified = modified;
    }

    [ProtoMember(1)]
    public Guid Id { get; set; }

    [ProtoMember(2)]
    public TryResultTypes Type { get; set; }

    [ProtoMember(3)]
    public string Data { get; set; }

    [ProtoMember(4)]
    public DateTime Created { get; set; }

    [ProtoMember(5)]
    public DateTime Modified { get; set; }

    public Version GetDtoVersion() => new(1, 1);
}
