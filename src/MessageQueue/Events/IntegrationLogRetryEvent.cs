/*
 * A protobuf contract for retrying an integration log entry, identified by IntegrationLogId
 * together with tenant, integration, entity type and direction. It carries no outlet, external id
 * or data, and it reports version 1.0.
 */
using ProtoBuf;
using Weltetor.Wildcat.Domain.Abstractions.Enums;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Events
{
    [ProtoContract]
    public class IntegrationLogRetryEvent : BaseEvent
    {
        public IntegrationLogRetryEvent()
        {
        }
        
        public IntegrationLogRetryEvent(Guid tenantId, string identifier, Guid integrationId, Guid integrationLogId, IntegrationTypes integrationTypes, IntegrationLogEntityTypes integrationEntityType, Directions direction)
        {
            TenantId = tenantId;
            Identifier = identifier;
            IntegrationId = integrationId;
            IntegrationLogId = integrationLogId;
            IntegrationTypes = integrationTypes;
            IntegrationEntityType = integrationEntityType;
            Direction = direction;
        }

        /// <summary>
        /// Numbering differs from IntegrationLogEvent: here tag 2 is Identifier, not OutletId. The
        /// two contracts cannot be read as each other.
        /// </summary>
        [ProtoMember(1)] public Guid TenantId { get; set; }
        [ProtoMember(2)] public string Identifier { get; set; }
        [ProtoMember(3)] public Guid IntegrationId { get; set; }
        [ProtoMember(4)] public Guid IntegrationLogId { get; set; }
        [ProtoMember(5)] public IntegrationTypes IntegrationTypes { get; set; }
        [ProtoMember(6)] public IntegrationLogEntityTypes IntegrationEntityType { get; set; }
        [ProtoMember(7)] public Directions Direction { get; set; }

        public override Version GetDtoVersion()
        {
            return new Version(1, 0);
        }
        
        protected override IEnumerable<Version> GetSubVersions()
        {
            // No nested models, so GetHighestVersion yields 1.0.
            return Enumerable.Empty<Version>();
        }
    }
}
