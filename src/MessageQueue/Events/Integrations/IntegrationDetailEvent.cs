/*
 * A message carrying an integration's id, type and logs, at version 2.0, with the first log's
 * version as its only sub-version.
 */
using System.Collections.Generic;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Integrations;
using MediatR;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Events.Integrations;

[ProtoContract]
public class IntegrationDetailEvent : BaseEvent
{
    public IntegrationDetailEvent(Guid integrationId, IntegrationTypes integrationType,
                                  List<IntegrationLog> integrationLogs)
    {
        IntegrationId = integrationId;
        IntegrationType = integrationType;
        IntegrationLogs = integrationLogs;
    }

    public IntegrationDetailEvent()
    {
    }

    [ProtoMember(1)]
    public Guid IntegrationId { get; set; }

    [ProtoMember(2)]
    public IntegrationTypes IntegrationType { get; set; }

    /// <summary>
    /// The constructor stores the caller's list itself, so later changes to that list show up here.
    /// </summary>
    [ProtoMember(3)]
    public List<IntegrationLog> IntegrationLogs { get; set; }

    /// <inheritdoc />
    public override Version GetDtoVersion()
    {
        return new Version(2, 0);
    }

    /// <inheritdoc />
    protected override IEnumerable<Version> GetSubVersions()
    {
        // Only the first log's version is reported; with an empty list, First throws
        // InvalidOperationException once the sequence is enumerated.
        yield return IntegrationLogs.First().GetDtoVersion();
    }
}
