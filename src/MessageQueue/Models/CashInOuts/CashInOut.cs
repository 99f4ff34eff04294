/*
 * A protobuf DTO for an outlet's cash-out and cash-in record. It holds Money amounts with the
 * times they were added, client and tenant user ids, store name, an optional date, products or
 * services text and a total including tax, at version 1.0.
 */
using ProtoBuf;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.CashInOuts
{
    [ProtoContract]
    public class CashInOut : IMessageQueueDto
    {
        /// <summary>
        /// Stores all fourteen arguments as given, with no checks on the amounts or dates.
        /// </summary>
        public CashInOut(Guid id, DateTime created, DateTime modified, Guid outletId, Money outAmount, DateTime outAmountAddedAt, Money inAmount, DateTime? inAmountAddedAt, Guid clientId, Guid tenantUserId, string storeName, DateTime? date, string productsServices, Money totalInclTax)
        {
            Id = id;
            Created = created;
            Modified = modified;
            OutletId = outletId;
            OutAmount = outAmount;
            OutAmountAddedAt = outAmountAddedAt;
            InAmount = inAmount;
            InAmountAddedAt = inAmountAddedAt;
            ClientId = clientId;
            TenantUserId = tenantUserId;
            StoreName = storeName;
            Date = date;
            ProductsServices = productsServices;
            TotalInclTax = totalInclTax;
        }
        
        public CashInOut()
        {
        }
        
        /// <summary>
        /// Tags 1 to 14 follow the constructor's parameter order.
        /// </summary>
        [ProtoMember(1)] public Guid Id { get; set; }
        [ProtoMember(2)] public DateTime Created { get; set; }
        [ProtoMember(3)] public DateTime Modified { get; set; }
        [ProtoMember(4)] public Guid OutletId { get; set; }
        [ProtoMember(5)] public Money OutAmount { get; set; }
        [ProtoMember(6)] public DateTime OutAmountAddedAt { get; set; }
        [ProtoMember(7)] public Money InAmount { get; set; }
        /// <summary>
        /// OutAmountAddedAt is required, but InAmountAddedAt and Date are nullable and can be left
        /// unset.
        /// </summary>
        [ProtoMember(8)] public DateTime? InAmountAddedAt { get; set; }
        [ProtoMember(9)] public Guid ClientId { get; set; }
        [ProtoMember(10)] public Guid TenantUserId { get; set; }
        [ProtoMember(11)] public string StoreName { get; set; }
        [ProtoMember(12)] public DateTime? Date { get; set; }
        /// <summary>
        /// A single free-text string, not a list.
        /// </summary>
        [ProtoMember(13)] public string ProductsServices { get; set; }
        [ProtoMember(14)] public Money TotalInclTax { get; set; }

        public Version GetDtoVersion()
        {
            return new Version(1, 0);
        }
    }
}
