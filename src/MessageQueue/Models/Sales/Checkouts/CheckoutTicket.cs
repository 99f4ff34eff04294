/*
 * Carries one ticket's status over the message queue: the ticket id, a TicketStatuses value and an
 * optional preparation time. The public constructor is marked for Newtonsoft.Json deserialization.
 * The private parameterless one is only reachable by reflection, which is how serializers such as
 * protobuf-net create an empty instance.
 */
using System;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Sales.Checkouts
{
	[ProtoContract]
	public class CheckoutTicket : IMessageQueueDto
	{
		[JsonConstructor]
		public CheckoutTicket(Guid id,
            DateTime created,
            DateTime modified,
            Guid ticketId,
            TicketStatuses status,
            TimeSpan? preparationTime)
		{
			Id = id;
			Created = created;
			Modified = modified;
			TicketId = ticketId;
			Status = status;
			PreparationTime = preparationTime;
		}

		private CheckoutTicket()
		{

		}

		[ProtoMember(1)]
		public Guid Id { get; set; }
		[ProtoMember(2)]
		public DateTime Created { get; set; }
		[ProtoMember(3)]
		public DateTime Modified { get; set; }
		[ProtoMember(4)]
		public Guid TicketId { get; set; }
		[ProtoMember(5)]
		public TicketStatuses Status { get; set; }
		/// <summary>
		/// Nullable, so a ticket may have no preparation time.
		/// </summary>
		[ProtoMember(6)] 
		public TimeSpan? PreparationTime { get; set; }

		public Version GetDtoVersion()
		{
			return new Version(1, 0);
		}
	}
}
