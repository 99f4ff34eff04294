/*
 * Carries a tenant's upsell group over the message queue as a protobuf contract. It holds a name,
 * timestamps, an optional Deleted time, a collection of UpsellGroupProduct entries and a
 * collection of UpsellGroupShareItem outlet entries. Both nested types implement IMessageQueueDto
 * themselves and report their own versions. The full constructor copies each argument and keeps
 * the caller's collection instances, while the parameterless one is for deserializers.
 */
using System;
using System.Collections.Generic;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Products.UpsellGroups
{
	[ProtoContract]
	public class UpsellGroup : IMessageQueueDto
	{
		public UpsellGroup() { }
		public UpsellGroup(Guid id, 
			DateTime created,
			DateTime modified,
			Guid tenantId,
			string name,
			DateTime? deleted,
			IReadOnlyCollection<UpsellGroupProduct> products,
			IReadOnlyCollection<UpsellGroupShareItem> outletShares)
		{
			Id = id;
			Created = created;
			Modified = modified;
			TenantId = tenantId;
			Name = name;
			Deleted = deleted;
			Products = products;
			OutletShares = outletShares;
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
        public DateTime? Deleted { get; set; }
		[ProtoMember(7)]
        public IReadOnlyCollection<UpsellGroupProduct> Products { get; set; }
		[ProtoMember(8)]
        public IReadOnlyCollection<UpsellGroupShareItem> OutletShares { get; set; }

        public Version GetDtoVersion()
        {
	        // Version 1.0 here is reported separately from the versions the nested entries report.
	        return new Version(1, 0);
        }
    }
}
