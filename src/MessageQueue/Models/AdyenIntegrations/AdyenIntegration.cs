/*
 * A protobuf DTO for an Adyen integration of a tenant, optionally tied to one outlet, with a
 * merchant id and an active flag, at version 2.0.
 */
using ProtoBuf;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.AdyenIntegrations
{
    [ProtoContract]
    public class AdyenIntegration : IMessageQueueDto
    {
        public AdyenIntegration(Guid id, Guid tenantId, Guid? outletId, DateTime created, DateTime modified, string? merchantId, bool isActive)
        {
            Id = id;
            TenantId = tenantId;
            OutletId = outletId;
            Created = created;
            Modified = modified;
            MerchantId = merchantId;
            IsActive = isActive;
            // This constructor always fixes Type to Adyen. The parameterless constructor leaves
            // Type at the enum's default value.
            Type = IntegrationTypes.Adyen;
        }
        
        public AdyenIntegration()
        {
        }
        
        /// <summary>
        /// Tag order differs from constructor order: Created is tag 2 and TenantId is tag 4. The
        /// tags, not the declaration order, define the wire layout.
        /// </summary>
        [ProtoMember(1)] public Guid Id { get; set; }
        [ProtoMember(2)] public DateTime Created { get; set; }
        [ProtoMember(3)] public DateTime Modified { get; set; }
        [ProtoMember(4)] public Guid TenantId { get; set; }
        [ProtoMember(5)] public Guid? OutletId { get; set; }
        [ProtoMember(6)] public string? MerchantId { get; set; }
        [ProtoMember(7)] public bool IsActive { get; set; }
        [ProtoMember(8)] public IntegrationTypes Type { get; set; }

        public Version GetDtoVersion()
        {
            return new Version(2, 0);
        }
    }
}
