/*
 * Carries a checkout transaction over the message queue: its type, status and payment-provider
 * details. Only identity, timestamps, type and status go through the constructor. The provider
 * code, data, transaction id, additional data and NotificationReceived flag are set afterwards
 * through their setters. Newtonsoft.Json does the same for matching JSON properties after it calls
 * the marked constructor.
 */
using System;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Sales.Checkouts
{
	[ProtoContract]
    public class CheckoutTransaction : IMessageQueueDto
	{
		[JsonConstructor]
		public CheckoutTransaction(
			Guid id,
			DateTime created,
			DateTime modified,
			CheckoutTransactionTypes type,
			CheckoutTransactionStatuses status)
		{
			Id = id;
			Created = created;
			Modified = modified;
			Type = type;
			Status = status;
		}

		/// <summary>
		/// Private, so code outside the class must use the full constructor; serializers reach it
		/// by reflection.
		/// </summary>
		private CheckoutTransaction()
		{
			
		}

		[ProtoMember(1)]
		public Guid Id { get; set; }
		[ProtoMember(2)]
		public DateTime Created { get; set; }
		[ProtoMember(3)]
		public DateTime Modified { get; set; }

		[ProtoMember(4)]
		public CheckoutTransactionTypes Type { get; set; }
		[ProtoMember(5)]
		public CheckoutTransactionStatuses Status { get; set; }

		[ProtoMember(6)]
		public string PaymentProviderCode { get; set; }
		[ProtoMember(7)]
		public string PaymentProviderData { get; set; }
		
		[ProtoMember(8)]
		public bool NotificationReceived { get; set; }
        [ProtoMember(9)]
        public string ProviderTransactionId { get; set; }
        [ProtoMember(10)]
        public string ProviderAdditionalData { get; set; }

        public Version GetDtoVersion()
        {
	        // GetDtoVersion reports version 2.0 for this contract.
	        return new Version(2, 0);
        }
    }
}
