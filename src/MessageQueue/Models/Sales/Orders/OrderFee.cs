/*
 * Carries one fee line of an order across the message queue as a protobuf-net contract: fee id,
 * name, amounts including and excluding tax, and its tax entries. The empty constructor lets the
 * serializer create an instance and fill it through the setters, and GetDtoVersion reports 1.5.
 */
using System;
using System.Collections.Generic;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Sales.Orders
{
    [ProtoContract]
    public class OrderFee : IMessageQueueDto
    {
        public OrderFee(
            Guid id,
            Guid feeId,
            string name,
            Money amountInclTax,
            Money amountExclTax,
            List<OrderTax> taxes,
            DateTime sourceModified)
        {
            Id = id;
            FeeId = feeId;
            Name = name;
            AmountInclTax = amountInclTax;
            AmountExclTax = amountExclTax;
            // Keeps the caller's list reference rather than a copy, so later changes to that list
            // show through Taxes.
            Taxes = taxes;
        }

        public OrderFee()
        {
        }

        [ProtoMember(1)]
        public Guid Id { get; set; }

        [ProtoMember(2)]
        public Guid FeeId { get; set; }

        [ProtoMember(3)]
        public string Name { get; set; }

        [ProtoMember(4)]
        public Money AmountInclTax { get; set; }

        [ProtoMember(5)]
        public Money AmountExclTax { get; set; }

        [ProtoMember(6)]
        public List<OrderTax> Taxes { get; set; }

        public Version GetDtoVersion() => new Version(1, 5);
    }

}
