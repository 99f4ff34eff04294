/*
 * Describes one availability window of a price preset: a DayOfWeekTypes day and a TTimePeriod,
 * with its own Id and Created and Modified timestamps. The constructor copies each argument, and
 * the parameterless one leaves defaults for later assignment.
 */
using System;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Products.PricePresets
{
	[ProtoContract]
	public class PricePresetAvailabilityHour
	{
		public PricePresetAvailabilityHour()
		{
			
		}

		public PricePresetAvailabilityHour(
			Guid id,
			DateTime created,
			DateTime modified,
			DayOfWeekTypes dayOfWeek,
			TTimePeriod timePeriod)
		{
			Id = id;
			Created = created;
			Modified = modified;
			DayOfWeek = dayOfWeek;
			TimePeriod = timePeriod;
		}

		public Guid Id { get; set; }
		public DateTime Created { get; set; }
		public DateTime Modified { get; set; }
        public DayOfWeekTypes DayOfWeek { get; set; }
		public TTimePeriod TimePeriod { get; set; }
	}
}
