using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using Newtonsoft.Json;
using ProtoBuf;
using System;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Sales.Checkouts
{
    /// <summary>
    /// A per-item tax entry for JSON. It has no protobuf attributes and no parameterless
    /// constructor, unlike the versioned contracts.
    /// </summary>
    public class CheckoutTax
    {
        [JsonConstructor]
        public CheckoutTax(Guid id, Guid taxId, TaxValue taxValue)
        {
            Id = id;
            TaxId = taxId;
            TaxValue = taxValue;
        }

        public Guid Id { get; set; }
        public Guid TaxId { get; set; }
        public TaxValue TaxValue { get; set; }
    }
}
