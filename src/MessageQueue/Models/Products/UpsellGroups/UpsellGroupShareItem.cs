/*
 * Names one outlet, by OutletId, in an upsell group's OutletShares, with its own Id and
 * timestamps. It carries protobuf tags 1 to 4 and reports version 1.0 through IMessageQueueDto.
 */
using System;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Products.UpsellGroups
{
	[ProtoContract]
	public class UpsellGroupShareItem : IMessageQueueDto
	{
		public UpsellGroupShareItem() { }
		public UpsellGroupShareItem(Guid id,
			DateTime created,
			DateTime modified,
			Guid outletId)
		{
			Id = id;
			Created = created;
			Modified = modified;
			OutletId = outletId;
        }

		[ProtoMember(1)]
        public Guid Id { get; set; }
		[ProtoMember(2)]
        public DateTime Created { get; set; }
		[ProtoMember(3)]
        public DateTime Modified { get; set; }
		[ProtoMember(4)]
        public Guid OutletId { get; set; }

        public Version GetDtoVersion()
        {
	        return new Version(1, 0);
        }
    }
}
