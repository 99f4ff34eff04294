/*
 * Describes one product variant in an upsell group by ProductId and VariantId, with a
 * PricePerUnit, a HasOwnPrice flag and a SortPosition. It is a protobuf contract with tags 1 to 8
 * and reports version 1.0 through IMessageQueueDto, the same as its containing group.
 */
using System;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Products.UpsellGroups
{
	[ProtoContract]
	public class UpsellGroupProduct : IMessageQueueDto
	{
		public UpsellGroupProduct() { }
		public UpsellGroupProduct(Guid id, 
			DateTime created,
			DateTime modified,
			Guid productId,
			Guid variantId,
			PricePerUnit price,
			bool hasOwnPrice,
			SortPosition position)
		{
			Id = id;
			Created = created;
			Modified = modified;
			ProductId = productId;
			VariantId = variantId;
			// Price is stored no matter what HasOwnPrice says; the flag and the value travel as
			// separate fields on the wire.
			Price = price;
			HasOwnPrice = hasOwnPrice;
			Position = position;
        }

		[ProtoMember(1)]
        public Guid Id { get; set; }
		[ProtoMember(2)]
        public DateTime Created { get; set; }
		[ProtoMember(3)]
        public DateTime Modified { get; set; }
		[ProtoMember(4)]
        public Guid ProductId { get; set; }
		[ProtoMember(5)]
        public Guid VariantId { get; set; }
		[ProtoMember(6)]
        public PricePerUnit Price { get; set; }
		[ProtoMember(7)]
        public bool HasOwnPrice { get; set; }
		[ProtoMember(8)]
        public SortPosition Position { get; set; }

        public Version GetDtoVersion()
        {
	        return new Version(1, 0);
        }
    }
}
