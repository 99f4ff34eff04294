/*
 * Event carrying a company's external identifier for one integration, readable from JSON through
 * the annotated constructor and from protobuf through the numbered members; it reports DTO version
 * 1.0 with no sub-versions.
 */
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Events.Companies;

[ProtoContract]
public class ExternalIdUpdatedEvent : BaseEvent
{
    [JsonConstructor]
    public ExternalIdUpdatedEvent(Guid integrationId, IntegrationTypes integrationType, Guid companyId,
        string externalCompanyId)
    {
        IntegrationId = integrationId;
        IntegrationType = integrationType;
        CompanyId = companyId;
        ExternalCompanyId = externalCompanyId;
    }

    /// <summary>
    /// Gives protobuf-net an instance to fill through the private setters.
    /// </summary>
    public ExternalIdUpdatedEvent() // For Deserialization
    {
    }

    /// <summary>
    /// Wire format keys on these field numbers, so renumbering breaks reading of stored messages.
    /// </summary>
    [ProtoMember(1)] public Guid IntegrationId { get; private set; }

    [ProtoMember(2)] public IntegrationTypes IntegrationType { get; private set; }

    [ProtoMember(3)] public Guid CompanyId { get; private set; }

    [ProtoMember(4)] public string ExternalCompanyId { get; private set; }

    public override Version GetDtoVersion()
    {
        return new Version(1, 0);
    }

    protected override IEnumerable<Version> GetSubVersions()
    {
        return Enumerable.Empty<Version>();
    }
}
