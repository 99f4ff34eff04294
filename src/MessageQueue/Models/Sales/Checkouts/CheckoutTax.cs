using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using Newtonsoft.Json;
using ProtoBuf;
using System;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Sales.Checkouts
{
    /// <summary>
    /// A per-item tax entry for JSON and protobuf. Unlike the versioned contracts, it has no
    /// version of its own.
    /// </summary>
    [ProtoContract]
    public class CheckoutTax
    {
        [JsonConstructor]
        public CheckoutTax(Guid id, Guid taxId, TaxValue taxValue)
        {
            Id = id;
            TaxId = taxId;
            TaxValue = taxValue;
        }

        private CheckoutTax()
        { }

        [ProtoMember(1)]
        public Guid Id { get; set; }
        [ProtoMember(2)]
        public Guid TaxId { get; set; }
        [ProtoMember(3)]
        public TaxValue TaxValue { get; set; }
    }
}
