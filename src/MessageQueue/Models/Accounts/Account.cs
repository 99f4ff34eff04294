/*
 * A protobuf DTO for an account, holding tenant, creation and modification times, name, number,
 * description and an optional deletion time, at version 1.0.
 */
using ProtoBuf;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Accounts
{
    [ProtoContract]
    public class Account : IMessageQueueDto
    {
        /// <summary>
        /// Stores every argument unchanged and does no validation.
        /// </summary>
        public Account(Guid id, Guid tenantId, DateTime created, DateTime modified, string name, string number, string description, DateTime? deleted)
        {
            Id = id;
            TenantId = tenantId;
            Created = created;
            Modified = modified;
            Name = name;
            Number = number;
            Description = description;
            Deleted = deleted;
        }
        
        /// <summary>
        /// The parameterless constructor lets serializers create the object before they fill its
        /// properties.
        /// </summary>
        public Account()
        {
        }
        
        [ProtoMember(1)] public Guid Id { get; set; }
        [ProtoMember(2)] public Guid TenantId { get; set; }
        [ProtoMember(3)] public DateTime Created { get; set; }
        [ProtoMember(4)] public DateTime Modified { get; set; }
        [ProtoMember(5)] public string Name { get; set; }
        [ProtoMember(6)] public string Number { get; set; }
        [ProtoMember(7)] public string Description { get; set; }
        /// <summary>
        /// Nullable; protobuf-net writes nothing for this member when it is null.
        /// </summary>
        [ProtoMember(8)] public DateTime? Deleted { get; set; }

        public Version GetDtoVersion()
        {
            return new Version(1, 0);
        }
    }
}
