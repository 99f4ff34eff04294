/*
 * Carries a checkout as a message-queue contract that both Newtonsoft.Json and protobuf-net can
 * read and write. JSON reading goes through the annotated constructor, which copies every argument
 * into its settable property unchanged. protobuf-net builds an empty instance through the private
 * constructor and fills properties by their tag numbers. Items, fees, payments, tickets, metadata
 * and attendees travel as lists of the sibling checkout contract types. GetDtoVersion reports a
 * fixed contract version alongside that data.
 */
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Checks.JsonObjects;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using Newtonsoft.Json;
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Sales.Checkouts
{
    [ProtoContract]
    public class Checkout : IMessageQueueDto
    {
        /// <summary>
        /// Newtonsoft.Json binds each parameter to the JSON property of the same name, ignoring
        /// case. No argument is checked, so null lists and null info objects are stored exactly as
        /// received.
        /// </summary>
        [JsonConstructor]
        public Checkout(Guid id, Guid outletId, DateTime created, DateTime modified, CheckoutStatuses status, CustomerInfo? customer, DeliveryInfo? delivery, string instructions, Money totalAmount, Money taxAmount, Money subtotalInclTax, Money subtotalExclTax, Money subTotalDiscountInclTax, Money subTotalDiscountExclTax, Money feeAmountInclTax, Money feeAmountExclTax, DiscountInfo discountInfo, CurrencyCode currency, OrderFormats orderFormat, OrderTypes orderType, ServiceTime? serviceTime, Guid saleSourceId, SalesLocationInfo? salesLocation, Guid? orderId, DateTime? authorizedAt, DateTime? capturedAt, DateTime? canceledAt, CancelInfo? cancelInfo, PreOrderInfo preOrderInfo, Guid? messagingProviderId, string? externalId, List<CheckoutItem>? items, List<CheckoutFee>? fees, List<CheckoutPayment>? payments, List<CheckoutTicket>? tickets, List<CheckoutMetadata>? metadata, Incremental incremental, List<CheckoutAttendee>? attendees, Money totalAmountPlusTip)
        {
            Id = id;
            OutletId = outletId;
            Created = created;
            Modified = modified;
            Status = status;
            Customer = customer;
            Delivery = delivery;
            Instructions = instructions;
            TotalAmount = totalAmount;
            TaxAmount = taxAmount;
            SubtotalInclTax = subtotalInclTax;
            SubtotalExclTax = subtotalExclTax;
            SubTotalDiscountInclTax = subTotalDiscountInclTax;
            SubTotalDiscountExclTax = subTotalDiscountExclTax;
            FeeAmountInclTax = feeAmountInclTax;
            FeeAmountExclTax = feeAmountExclTax;
            DiscountInfo = discountInfo;
            Currency = currency;
            OrderFormat = orderFormat;
            OrderType = orderType;
            ServiceTime = serviceTime;
            SaleSourceId = saleSourceId;
            SalesLocation = salesLocation;
            OrderId = orderId;
            AuthorizedAt = authorizedAt;
            CapturedAt = capturedAt;
            CanceledAt = canceledAt;
            CancelInfo = cancelInfo;
            PreOrderInfo = preOrderInfo;
            MessagingProviderId = messagingProviderId;
            ExternalId = externalId;
            Items = items;
            Fees = fees;
            Payments = payments;
            Tickets = tickets;
            Metadata = metadata;
            Incremental = incremental;
            Attendees = attendees;
            TotalAmountPlusTip = totalAmountPlusTip;
        }

        /// <summary>
        /// protobuf-net starts from this empty instance, so any member whose tag is missing from a
        /// message keeps its default: null for the nullable members and the lists, and Guid.Empty
        /// for Id.
        /// </summary>
        private Checkout()
        { }

        /// <summary>
        /// Each tag number fixes where a value sits on the wire. Changing or reusing a tag makes
        /// messages written under the old number land in the wrong property or be skipped.
        /// </summary>
        [ProtoMember(1)]
        public Guid Id { get; set; }
        [ProtoMember(2)]
        public Guid OutletId { get; set; }
        [ProtoMember(3)]
        public DateTime Created { get; set; }
        [ProtoMember(4)]
        public DateTime Modified { get; set; }
        [ProtoMember(5)]
        public CheckoutStatuses Status { get; set; }
        [ProtoMember(6)]
        public CustomerInfo? Customer { get; set; }
        [ProtoMember(7)]
        public DeliveryInfo? Delivery { get; set; }
        [ProtoMember(8)]
        public string? Instructions { get; set; }
        /// <summary>
        /// This type computes no totals, so TotalAmount, TaxAmount and the subtotals hold whatever
        /// figures the sender set.
        /// </summary>
        [ProtoMember(9)]
        public Money TotalAmount { get; set; }
        [ProtoMember(10)]
        public Money TaxAmount { get; set; }
        [ProtoMember(11)]
        public Money SubtotalInclTax { get; set; }
        [ProtoMember(12)]
        public Money SubtotalExclTax { get; set; }
        [ProtoMember(13)]
        public Money SubTotalDiscountInclTax { get; set; }
        [ProtoMember(14)]
        public Money SubTotalDiscountExclTax { get; set; }
        [ProtoMember(15)]
        public Money FeeAmountInclTax { get; set; }
        [ProtoMember(16)]
        public Money FeeAmountExclTax { get; set; }
        [ProtoMember(17)]
        public DiscountInfo DiscountInfo { get; set; }
        [ProtoMember(18)]
        public CurrencyCode Currency { get; set; }
        [ProtoMember(19)]
        public OrderFormats OrderFormat { get; set; }
        [ProtoMember(20)]
        public ServiceTime ServiceTime { get; set; }
        [ProtoMember(21)]
        public Guid SaleSourceId { get; set; }
        [ProtoMember(22)]
        public SalesLocationInfo? SalesLocation { get; set; }
        [ProtoMember(23)]
        public Guid? OrderId { get; set; }
        [ProtoMember(24)]
        public DateTime? AuthorizedAt { get; set; }
        [ProtoMember(25)]
        public DateTime? CapturedAt { get; set; }
        [ProtoMember(26)]
        public DateTime? CanceledAt { get; set; }
        [ProtoMember(27)]
        public CancelInfo? CancelInfo { get; set; }
        [ProtoMember(28)]
        public PreOrderInfo PreOrderInfo { get; set; }
        [ProtoMember(29)]
        public Guid? MessagingProviderId { get; set; }
        [ProtoMember(30)]
        public string? ExternalId { get; set; }
        /// <summary>
        /// OrderType has tag 31 although it sits next to OrderFormat in the constructor. Wire
        /// layout follows tags, not declaration order, so the next new member takes the next free
        /// tag, here 40.
        /// </summary>
        [ProtoMember(31)]
        public OrderTypes OrderType { get; set; }
        /// <summary>
        /// protobuf-net writes no elements for an empty list, so after a binary round trip an empty
        /// list reads back as null, the same as a missing one.
        /// </summary>
        [ProtoMember(32)]
        public List<CheckoutItem>? Items { get; set; }
        [ProtoMember(33)]
        public List<CheckoutFee>? Fees { get; set; }
        [ProtoMember(34)]
        public List<CheckoutPayment>? Payments { get; set; }
        [ProtoMember(35)]
        public List<CheckoutTicket>? Tickets { get; set; }
        [ProtoMember(36)]
        public List<CheckoutMetadata>? Metadata { get; set; }
        [ProtoMember(37)]
        public Incremental Incremental { get; set; }
        [ProtoMember(38)]
        public List<CheckoutAttendee>? Attendees { get; set; }
        [ProtoMember(39)]
        public Money TotalAmountPlusTip { get; set; }

        /// <summary>
        /// Returns a new Version(1, 2) on each call, independent of the instance's data. Major is
        /// 1, Minor is 2, and Build and Revision stay -1, so it prints as 1.2 and compares greater
        /// than 1.1.
        /// </summary>
        public Version GetDtoVersion()
        {
            return new Version(1, 2);
        }
    }
}
