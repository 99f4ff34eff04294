/*
 * Message-queue data transfer object for a voucher basis record. It holds identity and timestamps,
 * the outlet and voucher number, and counts and Money sums for order, check and checkout receipt
 * copies. It also holds a summation, a status, an optional publish date, four grand totals, and
 * lists of clients and integrations. It is serialized with protobuf-net, where each property is
 * written under its ProtoMember number, and GetDtoVersion reports the version of this shape.
 */
using System;
using System.Collections.Generic;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.VoucherBases;

[ProtoContract]
public class VoucherBasis: IMessageQueueDto
{
    /// <summary>
    /// Assigns each argument to its property unchanged; the two lists are stored as the references
    /// given, with no null checks.
    /// </summary>
    public VoucherBasis(Guid id,
                        DateTime created,
                        DateTime modified,
                        Guid outletId,
                        long voucherNumber,
                        int numberOfOpenChecks,
                        int numberOfOrderReceiptCopies,
                        Money orderReceiptCopiesSum,
                        int numberOfCheckReceiptCopies,
                        Money checkReceiptCopiesSum,
                        int numberOfCheckoutReceiptCopies,
                        Money checkoutReceiptCopiesSum,
                        VoucherBasisSummation sum,
                        VoucherBasisStatuses status,
                        DateTime? publishedDate,
                        Money grandTotalCheckGrossAmount,
                        Money grandTotalCheckRefundAmount,
                        Money grandTotalCheckoutGrossAmount,
                        Money grandTotalCheckoutRefundAmount,
                        List<VoucherBasisClient> clients,
                        List<VoucherBasisIntegration> integrations)
    {
        Id = id;
        Created = created;
        Modified = modified;
        OutletId = outletId;
        VoucherNumber = voucherNumber;
        NumberOfOpenChecks = numberOfOpenChecks;
        NumberOfOrderReceiptCopies = numberOfOrderReceiptCopies;
        OrderReceiptCopiesSum = orderReceiptCopiesSum;
        NumberOfCheckReceiptCopies = numberOfCheckReceiptCopies;
        CheckReceiptCopiesSum = checkReceiptCopiesSum;
        NumberOfCheckoutReceiptCopies = numberOfCheckoutReceiptCopies;
        CheckoutReceiptCopiesSum = checkoutReceiptCopiesSum;
        Sum = sum;
        Status = status;
        PublishedDate = publishedDate;
        GrandTotalCheckGrossAmount = grandTotalCheckGrossAmount;
        GrandTotalCheckRefundAmount = grandTotalCheckRefundAmount;
        GrandTotalCheckoutGrossAmount = grandTotalCheckoutGrossAmount;
        GrandTotalCheckoutRefundAmount = grandTotalCheckoutRefundAmount;
        Clients = clients;
        Integrations = integrations;
    }

    /// <summary>
    /// Leaves every property at its default; a serializer can create the object this way and fill
    /// the properties afterwards.
    /// </summary>
    public VoucherBasis() { }

    /// <summary>
    /// ProtoMember numbers are the wire field tags. Changing or reusing one breaks reading data
    /// written with the old numbers, so a new property takes the next free number.
    /// </summary>
    [ProtoMember(1)]
    public Guid Id { get; set; }

    [ProtoMember(2)]
    public DateTime Created { get; set; }

    [ProtoMember(3)]
    public DateTime Modified { get; set; }

    [ProtoMember(4)]
    public Guid OutletId { get; set; }

    [ProtoMember(5)]
    public long VoucherNumber { get; set; }

    [ProtoMember(6)]
    public int NumberOfOpenChecks { get; set; }

    [ProtoMember(7)]
    public int NumberOfOrderReceiptCopies { get; set; }

    [ProtoMember(8)]
    public Money OrderReceiptCopiesSum { get; set; }

    [ProtoMember(9)]
    public int NumberOfCheckReceiptCopies { get; set; }

    [ProtoMember(10)]
    public Money CheckReceiptCopiesSum { get; set; }

    [ProtoMember(11)]
    public int NumberOfCheckoutReceiptCopies { get; set; }

    [ProtoMember(12)]
    public Money CheckoutReceiptCopiesSum { get; set; }

    [ProtoMember(13)]
    public VoucherBasisSummation Sum { get; set; }

    /// <summary>
    /// Status is an enum, written on the wire as its integer value.
    /// </summary>
    [ProtoMember(14)]
    public VoucherBasisStatuses Status { get; set; }

    [ProtoMember(15)]
    public DateTime? PublishedDate { get; set; }

    [ProtoMember(16)]
    public Money GrandTotalCheckGrossAmount { get; set; }

    [ProtoMember(17)]
    public Money GrandTotalCheckRefundAmount { get; set; }

    [ProtoMember(18)]
    public Money GrandTotalCheckoutGrossAmount { get; set; }

    [ProtoMember(19)]
    public Money GrandTotalCheckoutRefundAmount { get; set; }

    /// <summary>
    /// Clients and Integrations are written as repeated fields of nested messages under tags 20 and
    /// 21.
    /// </summary>
    [ProtoMember(20)]
    public List<VoucherBasisClient> Clients { get; set; }

    [ProtoMember(21)]
    public List<VoucherBasisIntegration> Integrations { get; set; }

    /// <summary>
    /// Returns a new Version(1, 4) on each call, so compare versions by value, not by reference.
    /// </summary>
    public Version GetDtoVersion() => new Version(1, 4);
}
