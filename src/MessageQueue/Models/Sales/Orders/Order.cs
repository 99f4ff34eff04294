/*
 * Carries one sales order as a message-queue payload serialized with protobuf-net: the attributes
 * mark which properties go on the wire and under which field number. Senders build it through the
 * full constructor, which copies each argument straight into its property. The deserializer
 * instead uses the parameterless constructor and then fills the properties through their public
 * setters. GetDtoVersion reports a fixed version for the IMessageQueueDto contract.
 */
#nullable enable annotations

using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Checks.JsonObjects;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects.Sales.Orders;
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Sales.Orders
{
    /// <summary>
    /// protobuf-net writes only properties tagged with ProtoMember and matches fields by their
    /// number, not their name, so renumbering or reusing a tag breaks reading of messages already
    /// encoded.
    /// </summary>
    [ProtoContract]
    public class Order : IMessageQueueDto
    {
        /// <summary>
        /// Arguments bind by position, and the parameter order differs from both the tag order and
        /// the assignment order (totalAmountPlusTip comes after soldAt, refundedAmount after
        /// feeAmountExclTax), so callers must follow this list exactly. Nothing is validated, and
        /// the lists and the dictionary are stored by reference, so later changes by the caller
        /// show up in the message.
        /// </summary>
        public Order(
            Guid id,
            Guid outletId,
            DateTime created,
            DateTime modified,
            OrderFormats orderFormat,
            CustomerInfo customer,
            RefundStatuses status,
            DateTime? refundedAt,
            Money totalAmount,
            Money taxAmount,
            List<MoneyWithTaxRate> amountPerTax,
            Money subtotalInclTax,
            Money subtotalExclTax,
            Money subtotalDiscountInclTax,
            Money subTotalDiscountExclTax,
            Money feeAmountInclTax,
            Money feeAmountExclTax,
            Money refundedAmount,
            Guid? discountId,
            string discountName,
            DiscountValue discountValue,
            SalesLocationInfo salesLocation,
            Guid saleSourceId,
            OrderCreatedFromTypes fromType,
            DateTime fromTypeCreated,
            Guid? createdCheckTenantUserId,
            Guid? closedCheckTenantUserId,
            Guid? createdCheckClientId,
            Guid? closedCheckClientId,
            DateTime? ticketedAt,
            DateTime soldAt,
            Money totalAmountPlusTip,
            List<OrderPayment> payments,
            List<OrderItem> items,
            List<OrderFee> fees,
            List<OrderMetadata> metaData,
            int? guestCount,
            Dictionary<Guid, OrderRefundValues> refundValues,
            Incremental incremental,
            CompanyInfo company,
            ServiceTime serviceTime,
            Guid? voucherBasisId)
        {
            Id = id;
            OutletId = outletId;
            Created = created;
            Modified = modified;
            OrderFormat = orderFormat;
            Customer = customer;
            Status = status;
            RefundedAt = refundedAt;
            TotalAmount = totalAmount;
            TotalAmountPlusTip = totalAmountPlusTip;
            TaxAmount = taxAmount;
            AmountPerTax = amountPerTax;
            SubtotalInclTax = subtotalInclTax;
            SubtotalExclTax = subtotalExclTax;
            SubtotalDiscountInclTax = subtotalDiscountInclTax;
            SubTotalDiscountExclTax = subTotalDiscountExclTax;
            FeeAmountInclTax = feeAmountInclTax;
            FeeAmountExclTax = feeAmountExclTax;
            DiscountId = discountId;
            DiscountName = discountName;
            DiscountValue = discountValue;
            SalesLocation = salesLocation;
            SaleSourceId = saleSourceId;
            FromType = fromType;
            FromTypeCreated = fromTypeCreated;
            CreatedCheckTenantUserId = createdCheckTenantUserId;
            ClosedCheckTenantUserId = closedCheckTenantUserId;
            CreatedCheckClientId = createdCheckClientId;
            ClosedCheckClientId = closedCheckClientId;
            TicketedAt = ticketedAt;
            SoldAt = soldAt;
            Payments = payments;
            Items = items;
            Fees = fees;
            // The parameter is spelled metaData but fills the Metadata property serialized under
            // tag 35.
            Metadata = metaData;
            GuestCount = guestCount;

            // RefundedAmount and RefundValues are assigned apart from the rest, yet they still use
            // tags 18 and 37 like any other member.
            RefundedAmount = refundedAmount;
            RefundValues = refundValues;
            Incremental = incremental;
            Company = company;
            ServiceTime = serviceTime;
            VoucherBasisId = voucherBasisId;
        }

        // This constructor is necessary for proto serialization.
        public Order()
        {
            // Do nothing
        }

        /// <summary>
        /// Tag 1 is the first field number; the tags run 1 to 42 with no gaps.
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
        public OrderFormats OrderFormat { get; set; }

        [ProtoMember(6)]
        public CustomerInfo Customer { get; set; }

        [ProtoMember(7)]
        public RefundStatuses Status { get; set; }

        /// <summary>
        /// When null, protobuf-net writes no field, and the property stays null after reading.
        /// </summary>
        [ProtoMember(8)]
        public DateTime? RefundedAt { get; set; }

        [ProtoMember(9)]
        public Money TotalAmount { get; set; }

        [ProtoMember(10)]
        public Money TotalAmountPlusTip { get; set; }

        [ProtoMember(11)]
        public Money TaxAmount { get; set; }

        /// <summary>
        /// Tag 42 is declared among tags 11 and 12, but protobuf-net orders fields by number rather
        /// than source position, so placement here has no effect. A new member needs a number no
        /// other member uses.
        /// </summary>
        [ProtoMember(42)]
        public List<MoneyWithTaxRate> AmountPerTax { get; set; }

        [ProtoMember(12)]
        public Money SubtotalInclTax { get; set; }

        [ProtoMember(13)]
        public Money SubtotalExclTax { get; set; }

        [ProtoMember(14)]
        public Money SubtotalDiscountInclTax { get; set; }

        [ProtoMember(15)]
        public Money SubTotalDiscountExclTax { get; set; }

        [ProtoMember(16)]
        public Money FeeAmountInclTax { get; set; }

        [ProtoMember(17)]
        public Money FeeAmountExclTax { get; set; }

        [ProtoMember(18)]
        public Money RefundedAmount { get; set; }

        [ProtoMember(19)]
        public Guid? DiscountId { get; set; }

        /// <summary>
        /// Annotated as non-nullable, but the parameterless constructor leaves it null, and it
        /// stays null if the field is absent from the message.
        /// </summary>
        [ProtoMember(20)]
        public string DiscountName { get; set; }

        [ProtoMember(21)]
        public DiscountValue DiscountValue { get; set; }

        [ProtoMember(22)]
        public SalesLocationInfo SalesLocation { get; set; }

        [ProtoMember(23)]
        public Guid SaleSourceId { get; set; }

        [ProtoMember(24)]
        public OrderCreatedFromTypes FromType { get; set; }

        [ProtoMember(25)]
        public DateTime FromTypeCreated { get; set; }

        [ProtoMember(26)]
        public Guid? CreatedCheckTenantUserId { get; set; }

        [ProtoMember(27)]
        public Guid? ClosedCheckTenantUserId { get; set; }

        [ProtoMember(28)]
        public Guid? CreatedCheckClientId { get; set; }

        [ProtoMember(29)]
        public Guid? ClosedCheckClientId { get; set; }

        [ProtoMember(30)]
        public DateTime? TicketedAt { get; set; }

        [ProtoMember(31)]
        public DateTime SoldAt { get; set; }

        /// <summary>
        /// After deserialization through the parameterless constructor, an empty or absent list may
        /// come back as null rather than as an empty list.
        /// </summary>
        [ProtoMember(32)]
        public List<OrderPayment> Payments { get; set; }

        [ProtoMember(33)]
        public List<OrderItem> Items { get; set; }

        [ProtoMember(34)]
        public List<OrderFee> Fees { get; set; }

        [ProtoMember(35)]
        public List<OrderMetadata> Metadata { get; set; }

        [ProtoMember(36)]
        public int? GuestCount { get; set; }

        /// <summary>
        /// protobuf-net encodes the dictionary as repeated key/value entries under this single tag.
        /// </summary>
        [ProtoMember(37)]
        public Dictionary<Guid, OrderRefundValues> RefundValues { get; set; }

        [ProtoMember(38)]
        public Incremental Incremental { get; set; }

        [ProtoMember(39)]
        public CompanyInfo Company { get; set; }

        [ProtoMember(40)]
        public ServiceTime ServiceTime { get; set; }

        [ProtoMember(41)]
        public Guid? VoucherBasisId { get; set; }

        /// <summary>
        /// The returned version is not computed from the ProtoMember set; it changes only when
        /// edited here.
        /// </summary>
        public Version GetDtoVersion()
        {
            // Each call returns a new instance with major 2 and minor 6; the build and revision
            // stay undefined, reading as -1.
            return new Version(2, 6);
        }

    }
}
