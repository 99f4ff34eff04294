/*
 * One entry of PricePreset.OutletShares, naming an outlet by OutletId with its own Id and Created
 * and Modified timestamps; the constructors only assign properties.
 */
using System;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Products.PricePresets
{
	[ProtoContract]
	public class PricePresetShareItem
	{
		public PricePresetShareItem()
		{
			
		}

		public PricePresetShareItem(
			Guid id,
			DateTime created,
			DateTime modified,
			Guid outletId)
		{
			Id = id;
			Created = created;
			Modified = modified;
			OutletId = outletId;
		}

		public Guid Id { get; set; }
		public DateTime Created { get; set; }
		public DateTime Modified { get; set; }
        public Guid OutletId { get; set; }
	}
}
