/*
 * Publishes a tenant's price preset on the message queue as a protobuf contract. It holds the
 * name, order-format and client-app settings, label and availability flags, an optional deletion
 * time, availability hours and outlet shares. The full constructor also derives SourceModified
 * from the three timestamps through DateTimeExtensions.MaxCoalesceUtcNow. The parameterless
 * constructor leaves SourceModified for a deserializer to read from tag 13.
 */
using System;
using System.Collections.Generic;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.Extensions;
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Products.PricePresets
{
	[ProtoContract]
	public class PricePreset : IMessageQueueDto
	{
		public PricePreset() { }
		public PricePreset(
			Guid id,
			DateTime created,
			DateTime modified,
			Guid tenantId,
			string name,
			OrderFormats orderFormats,
			ClientAppTypes clientAppTypes,
			bool showAsLabelInOrderApps,
			bool hasAvailabilityHours,
			DateTime? deleted,
			IReadOnlyCollection<PricePresetAvailabilityHour> availabilityHours,
			IReadOnlyCollection<PricePresetShareItem> outletShares)
		{
			Id = id;
			Created = created;
			Modified = modified;
			TenantId = tenantId;
			Name = name;
			// Parameter names differ from property names here: orderFormats fills OrderFormat and
			// clientAppTypes fills ClientTypes.
			OrderFormat = orderFormats;
			ClientTypes = clientAppTypes;
			ShowAsLabelInOrderApps = showAsLabelInOrderApps;
			HasAvailabilityHours = hasAvailabilityHours;
			Deleted = deleted;
			AvailabilityHours = availabilityHours;
			OutletShares = outletShares;
            // This runs last because it reads Created, Modified and Deleted through the properties
            // just set. It is computed only once, so changing those properties later leaves
            // SourceModified unchanged.
            SourceModified = DateTimeExtensions.MaxCoalesceUtcNow(Created, Modified, Deleted);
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
        public OrderFormats OrderFormat { get; set; }
		[ProtoMember(7)]
        public ClientAppTypes ClientTypes { get; set; }
		[ProtoMember(8)]
        public bool ShowAsLabelInOrderApps { get; set; }
		/// <summary>
		/// HasAvailabilityHours is stored as passed and is not checked against the
		/// AvailabilityHours collection.
		/// </summary>
		[ProtoMember(9)]
        public bool HasAvailabilityHours { get; set; }
		[ProtoMember(10)]
        public DateTime? Deleted { get; set; }
		[ProtoMember(11)]
        public IReadOnlyCollection<PricePresetAvailabilityHour> AvailabilityHours { get; set; }
		[ProtoMember(12)]
        public IReadOnlyCollection<PricePresetShareItem> OutletShares { get; set; }
        [ProtoMember(13)]
        public DateTime SourceModified { get; set; }

        public Version GetDtoVersion()
        {
	        // GetDtoVersion reports version 2.0 for this contract.
	        return new Version(2, 0);
        }
    }
}
