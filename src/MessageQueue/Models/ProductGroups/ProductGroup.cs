/*
 * Transfers a tenant's product group over the message queue as a protobuf contract. It holds
 * identity, timestamps, name, a ProductGroupTypes value and an optional Deleted time, plus a
 * collection of tax links and a collection of per-outlet settings. The parameterless constructor
 * serves deserializers. The other copies every argument unchanged, collections included, so the
 * caller and this object share the same collection instances.
 */
using System;
using System.Collections.Generic;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.ProductGroups
{
    [ProtoContract]
    public class ProductGroup : IMessageQueueDto
    {
        public ProductGroup() { }
        public ProductGroup(Guid id, 
	        DateTime created, 
	        DateTime modified, 
	        Guid tenantId, 
	        string name,
	        ProductGroupTypes type,
	        DateTime? deleted, 
	        IReadOnlyCollection<ProductGroupTax> taxes,
	        IReadOnlyCollection<ProductGroupOutletSettings> outletSettings)
        {
	        Id = id;
	        Created = created;
	        Modified = modified;
	        TenantId = tenantId;
	        Name = name;
	        Type = type;
	        // Deleted is nullable; it stays null when no deletion time is passed.
	        Deleted = deleted;
	        Taxes = taxes;
	        OutletSettings = outletSettings;
        }

        [ProtoMember(1)]
        public Guid Id { get; set; }
        [ProtoMember(2)]
        public DateTime Created { get; set; }
        [ProtoMember(3)]
        public DateTime Modified { get; set; }
        [ProtoMember(4)]
        public Guid TenantId { get; set; }
        [ProtoMember(5)]
        public string Name { get; set; }
        [ProtoMember(6)]
        public ProductGroupTypes Type { get; set; }
        [ProtoMember(7)]
        public DateTime? Deleted { get; set; }
        /// <summary>
        /// Tags 8 and 9 carry the nested ProductGroupTax and ProductGroupOutletSettings items; all
        /// tag numbers must stay stable for messages already on the queue.
        /// </summary>
        [ProtoMember(8)]
        public IReadOnlyCollection<ProductGroupTax> Taxes { get; set; }
        [ProtoMember(9)]
        public IReadOnlyCollection<ProductGroupOutletSettings> OutletSettings { get; set; }
        
        public Version GetDtoVersion()
        {
	        // GetDtoVersion reports version 1.3 for this contract.
	        return new Version(1, 3);
        }
    }
}
