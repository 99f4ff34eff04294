/*
 * Carries the log entry for one item handled through an integration as a protobuf message. It
 * holds the integration and tenant ids, an identifier and entity type, a Charges value, an
 * optional scheduled time and the direction. It also holds the outcome and time of the latest try,
 * external and additional references, a disabled flag, the list of tries with a count, and
 * timestamps. Each try is an IntegrationLogTries, itself a protobuf contract, written as repeated
 * field 14.
 */
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.Models.IntegrationLogs;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Integrations;
[ProtoContract]
public class IntegrationLog : IMessageQueueDto
{
    public IntegrationLog()
    {
    }

    /// <summary>
    /// These parameters do not follow field order: triesCount comes before tries, and tries comes
    /// last. Check positional calls against this signature rather than against the ProtoMember
    /// numbers.
    /// </summary>
    public IntegrationLog(Guid id, Guid tenantId, Guid integrationId, string identifier, IntegrationLogEntityTypes entityType, Charges charge, DateTime? scheduled, Directions direction, TryResultTypes? latestTryType, DateTime? latestTryTimestamp, string externalId,
        string additionalReference, bool isDisabled, int triesCount, DateTime created, DateTime modified, List<IntegrationLogTries> tries)
    {
        Id = id;
        TenantId = tenantId;
        IntegrationId = integrationId;
        Identifier = identifier;
        EntityType = entityType;
        Charge = charge;
        Scheduled = scheduled;
        Direction = direction;
        LatestTryType = latestTryType;
        LatestTryTimestamp = latestTryTimestamp;
        ExternalId = externalId;
        AdditionalReference = additionalReference;
        IsDisabled = isDisabled;
        Tries = tries;
        // TriesCount is stored as passed and not computed from Tries.Count, so the two differ if a
        // caller sends them out of step.
        TriesCount = triesCount;
        Created = created;
        Modified = modified;
    }

    [ProtoMember(1)]
    public Guid Id { get; set; }

    [ProtoMember(2)]
    public Guid TenantId { get; set; }

    [ProtoMember(3)]
    public Guid IntegrationId { get; set; }

    [ProtoMember(4)]
    public string Identifier { get; set; }

    [ProtoMember(5)]
    public IntegrationLogEntityTypes EntityType { get; set; }

    [ProtoMember(6)]
    public Charges Charge { get; set; }

    [ProtoMember(7)]
    public DateTime? Scheduled { get; set; }

    [ProtoMember(8)]
    public Directions Direction { get; set; }

    [ProtoMember(9)]
    public TryResultTypes? LatestTryType { get; set; }

    [ProtoMember(10)]
    public DateTime? LatestTryTimestamp { get; set; }

    [ProtoMember(11)]
    public string ExternalId { get; set; }

    [ProtoMember(12)]
    public string AdditionalReference { get; set; }

    [ProtoMember(13)]
    public bool IsDisabled { get; set; }

    [ProtoMember(14)]
    public List<IntegrationLogTries> Tries { get; set; }

    [ProtoMember(15)]
    public int TriesCount { get; set; }

    [ProtoMember(16)]
    public DateTime Created { get; set; }

    [ProtoMember(17)]
    public DateTime Modified { get; set; }

    public Version GetDtoVersion() => new(1, 1);
}
