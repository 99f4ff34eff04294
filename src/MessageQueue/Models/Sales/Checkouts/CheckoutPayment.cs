/*
 * Describes one payment taken against a checkout, with its amount, tip, method, status, provider
 * and the transactions under it, as a contract for Newtonsoft.Json and protobuf-net. The annotated
 * constructor copies arguments unchanged, while protobuf-net fills properties by tag after the
 * private constructor.
 */
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using Newtonsoft.Json;
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Sales.Checkouts
{
    [ProtoContract]
    public class CheckoutPayment : IMessageQueueDto
    {
        [JsonConstructor]
        public CheckoutPayment(Guid id, DateTime created, DateTime modified, Money amount, PaymentMethod method, CheckoutPaymentStatuses status, PaymentProviderType provider, Guid? xCorrelationId, List<CheckoutTransaction> transactions, Money tipAmount)
        {
            Id = id;
            Created = created;
            Modified = modified;
            Amount = amount;
            Method = method;
            Status = status;
            Provider = provider;
            XCorrelationId = xCorrelationId;
            Transactions = transactions;
            TipAmount = tipAmount;
        }

        private CheckoutPayment()
        { }

        [ProtoMember(1)]
        public Guid Id { get; set; }
        [ProtoMember(2)]
        public DateTime Created { get; set; }
        [ProtoMember(3)]
        public DateTime Modified { get; set; }
        [ProtoMember(4)]
        public Money Amount { get; set; }
        [ProtoMember(5)]
        public PaymentMethod Method { get; set; }
        [ProtoMember(6)]
        public CheckoutPaymentStatuses Status { get; set; }
        [ProtoMember(7)]
        public PaymentProviderType Provider { get; set; }
        [ProtoMember(8)]
        public Guid? XCorrelationId { get; set; }
        /// <summary>
        /// protobuf-net writes nothing for an empty Transactions list, so it reads back as null.
        /// </summary>
        [ProtoMember(9)]
        public List<CheckoutTransaction>? Transactions { get; set; }
        /// <summary>
        /// TipAmount is kept apart from Amount, and nothing here adds the two together.
        /// </summary>
        [ProtoMember(10)]
        public Money TipAmount { get; set; }
        /// <summary>
        /// Returns a new Version(1, 1) on each call, with Build and Revision left at -1.
        /// </summary>
        public Version GetDtoVersion()
        {
            return new Version(1, 1);
        }
    }
}
