using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using Newtonsoft.Json;
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Sales.Checkouts
{
    /// <summary>
    /// Protobuf-net contract for a fee applied to a checkout. It holds both tax-inclusive and
    /// tax-exclusive amounts as given, and nothing here checks that they agree.
    /// </summary>
    [ProtoContract]
    public class CheckoutFee : IMessageQueueDto
    {
        [JsonConstructor]
        public CheckoutFee(Guid id, DateTime created, DateTime modified, Guid feeId, string? name, Money amountInclTax, Money amountExclTax, List<CheckoutFeeTax>? taxes)
        {
            Id = id;
            Created = created;
            Modified = modified;
            FeeId = feeId;
            Name = name;
            AmountInclTax = amountInclTax;
            AmountExclTax = amountExclTax;
            Taxes = taxes;
        }

        private CheckoutFee()
        { }

        [ProtoMember(1)]
        public Guid Id { get; set; }
        [ProtoMember(2)]
        public DateTime Created { get; set; }
        [ProtoMember(3)]
        public DateTime Modified { get; set; }
        [ProtoMember(4)]
        public Guid FeeId { get; set; }
        [ProtoMember(5)]
        public string? Name { get; set; }
        [ProtoMember(6)]
        public Money AmountInclTax { get; set; }
        [ProtoMember(7)]
        public Money AmountExclTax { get; set; }
        /// <summary>
        /// CheckoutFeeTax carries its own ProtoContract and ProtoMember attributes, so this list
        /// is serialized with it in binary form.
        /// </summary>
        [ProtoMember(8)]
        public List<CheckoutFeeTax>? Taxes { get; set; }

        public Version GetDtoVersion()
        {
            return new Version(1, 0);
        }
    }

    /// <summary>
    /// A JSON- and protobuf-constructed type with the same shape as CheckoutTax. It is kept as a
    /// separate type, so a change to one does not carry over to the other.
    /// </summary>
    [ProtoContract]
    public class CheckoutFeeTax
    {
        [JsonConstructor]
        public CheckoutFeeTax(Guid id, Guid taxId, TaxValue taxValue)
        {
            Id = id;
            TaxId = taxId;
            TaxValue = taxValue;
        }

        private CheckoutFeeTax()
        { }

        [ProtoMember(1)]
        public Guid Id { get; set; }
        [ProtoMember(2)]
        public Guid TaxId { get; set; }
        [ProtoMember(3)]
        public TaxValue TaxValue { get; set; }
    }
}
