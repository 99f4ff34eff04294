/*
 * A protobuf and JSON contract linking a company to an integration through the integration id, the
 * integration type and an external id string.
 */
using ProtoBuf;
using Newtonsoft.Json;
using Weltetor.Wildcat.Domain.Abstractions.Enums;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Companies
{
    [ProtoContract]
    public class CompanyIntegration
    {
        /// <summary>
        /// Json.NET uses this constructor when deserializing, matching parameter names to
        /// properties.
        /// </summary>
        [JsonConstructor]
        public CompanyIntegration(Guid id, Guid integrationId, IntegrationTypes integrationTypes, string externalId)
        {
            Id = id;
            IntegrationId = integrationId;
            IntegrationTypes = integrationTypes;
            ExternalId = externalId;
        }
        
        public CompanyIntegration()
        {
        }
        
        /// <summary>
        /// Unlike Company, this type implements no DTO interface and reports no version of its own.
        /// </summary>
        [ProtoMember(1)] public Guid Id { get; set; }
        [ProtoMember(2)] public Guid IntegrationId { get; set; }
        [ProtoMember(3)] public IntegrationTypes IntegrationTypes { get; set; }
        [ProtoMember(4)] public string ExternalId { get; set; }
    }
}
