/*
 * A protobuf contract for one integration log entry, covering tenant, outlet, integration, entity
 * type, direction, external id and a raw data string. It is sent at version 1.0 and has no nested
 * versions.
 */
using ProtoBuf;
using Weltetor.Wildcat.Domain.Abstractions.Enums;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Events
{
    [ProtoContract]
    public class IntegrationLogEvent : BaseEvent
    {
        /// <summary>
        /// The parameterless constructor lets serializers create an instance before they set
        /// properties.
        /// </summary>
        public IntegrationLogEvent()
        {
        }

        public IntegrationLogEvent(Guid tenantId, Guid outletId, string identifier, Guid integrationId, IntegrationTypes integrationTypes, IntegrationLogEntityTypes integrationEntityType, Directions direction, string externalId, string data)
        {
            TenantId = tenantId;
            OutletId = outletId;
            Identifier = identifier;
            IntegrationId = integrationId;
            IntegrationTypes = integrationTypes;
            IntegrationEntityType = integrationEntityType;
            Direction = direction;
            ExternalId = externalId;
            Data = data;
        }

        /// <summary>
        /// Tags 1 to 9 define the wire layout. Changing a tag number makes messages already written
        /// under the old number unreadable into that property.
        /// </summary>
        [ProtoMember(1)] public Guid TenantId { get; set; }
        [ProtoMember(2)] public Guid OutletId { get; set; }
        [ProtoMember(3)] public string Identifier { get; set; }
        [ProtoMember(4)] public Guid IntegrationId { get; set; }
        [ProtoMember(5)] public IntegrationTypes IntegrationTypes { get; set; }
        [ProtoMember(6)] public IntegrationLogEntityTypes IntegrationEntityType { get; set; }
        [ProtoMember(7)] public Directions Direction { get; set; }
        [ProtoMember(8)] public string ExternalId { get; set; }
        /// <summary>
        /// The data is held as an opaque string and is never parsed by this class.
        /// </summary>
        [ProtoMember(9)] public string Data { get; set; }

        public override Version GetDtoVersion()
        {
            return new Version(1, 0);
        }
        
        protected override IEnumerable<Version> GetSubVersions()
        {
            // With no sub-versions, GetHighestVersion returns 1.0.
            return Enumerable.Empty<Version>();
        }
    }
}
