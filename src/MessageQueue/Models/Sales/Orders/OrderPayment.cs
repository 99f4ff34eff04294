/*
 * Carries one order payment as a message-queue DTO, holding its amounts, method, references,
 * status, receipts, tip change log and refunds. Protobuf-net writes the tagged properties, filling
 * a new instance through the parameterless constructor and setters, while the full constructor
 * sets every property at once. Two read-only flags derive refund state from Status, and
 * GetDtoVersion reports the message shape's version.
 */
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.Models.Sales;
using Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Orders;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Sales.Orders;

[ProtoContract]
public class OrderPayment : IMessageQueueDto
{
    /// <summary>
    /// Assigns each argument unchanged with no checks, so nulls pass through. The list arguments
    /// are stored by reference, so later changes to the caller's lists show up here.
    /// </summary>
    public OrderPayment(Guid id,
        DateTime created,
        Money amount,
        Money cashBackAmount,
        Money roundingAmount,
        Money tipAmount,
        PaymentMethod paymentMethod,
        Guid ourReference,
        string? externalReference,
        string? externalIdentifier,
        Guid? clientId,
        Guid? tenantUserId,
        DateTime? externalTimeStamp,
        PaymentIntegrationTypes integrationType,
        OrderPaymentStatuses status,
        string? centralControlUnitSerial,
        List<Receipt>? receipts,
        OrderPaymentMewsInfo mewsInfo,
        List<OrderPaymentTipChangeLog> tipChangeLog,
        List<OrderPaymentRefund> refunds,
        InvoiceHandlingStatuses? invoiceHandlingStatus,
        string? invoiceReferenceNote)
    {
        Id = id;
        Created = created;
        Amount = amount;
        CashBackAmount = cashBackAmount;
        RoundingAmount = roundingAmount;
        TipAmount = tipAmount;
        PaymentMethod = paymentMethod;
        OurReference = ourReference;
        ExternalReference = externalReference;
        ExternalIdentifier = externalIdentifier;
        ClientId = clientId;
        TenantUserId = tenantUserId;
        ExternalTimeStamp = externalTimeStamp;
        IntegrationType = integrationType;
        Status = status;
        CentralControlUnitSerial = centralControlUnitSerial;
        Receipts = receipts;
        MewsInfo = mewsInfo;
        TipChangeLog = tipChangeLog;
        Refunds = refunds;
        InvoiceHandlingStatus = invoiceHandlingStatus;
        InvoiceReferenceNote = invoiceReferenceNote;
    }

    public OrderPayment()
    {
        // Empty constructor for Protobuf serializer
    }

    /// <summary>
    /// Tags 1 to 20 identify fields on the wire; changing or reusing a tag breaks reading of
    /// messages written with the old numbering.
    /// </summary>
    [ProtoMember(1)]
    public Guid Id { get; set; }
    [ProtoMember(2)]
    public DateTime Created { get; set; }
    [ProtoMember(3)]
    public Money Amount { get; set; }
    [ProtoMember(4)]
    public Money CashBackAmount { get; set; }
    [ProtoMember(5)]
    public Money RoundingAmount { get; set; }
    [ProtoMember(6)]
    public Money TipAmount { get; set; }
    [ProtoMember(7)]
    public PaymentMethod PaymentMethod { get; set; }
    [ProtoMember(8)]
    public Guid OurReference { get; set; }
    [ProtoMember(9)]
    public string? ExternalReference { get; set; }
    [ProtoMember(10)]
    public string? ExternalIdentifier { get; set; }
    [ProtoMember(11)]
    public Guid? ClientId { get; set; }
    [ProtoMember(12)]
    public Guid? TenantUserId { get; set; }
    [ProtoMember(13)]
    public DateTime? ExternalTimeStamp { get; set; }
    [ProtoMember(14)]
    public PaymentIntegrationTypes IntegrationType { get; set; }
    [ProtoMember(15)]
    public OrderPaymentStatuses Status { get; set; }
    [ProtoMember(16)]
    public string? CentralControlUnitSerial { get; set; }
    [ProtoMember(17)]
    public List<Receipt>? Receipts { get; set; }
    [ProtoMember(18)]
    public OrderPaymentMewsInfo? MewsInfo { get; set; }
    [ProtoMember(19)]
    public List<OrderPaymentTipChangeLog>? TipChangeLog { get; set; }
    [ProtoMember(20)]
    public List<OrderPaymentRefund>? Refunds { get; set; }
    /// <summary>
    /// These two properties have no ProtoMember tag, so protobuf-net leaves them out and they are
    /// lost after a protobuf round trip.
    /// </summary>
    public InvoiceHandlingStatuses? InvoiceHandlingStatus { get; set; }
    public string? InvoiceReferenceNote { get; set; }

    /// <summary>
    /// JsonIgnore keeps these computed flags out of JSON output. Because both read the single
    /// Status value, at most one of them can be true; IsRefund is false for a partly refunded
    /// payment.
    /// </summary>
    [JsonIgnore]
    public bool IsRefund => Status == OrderPaymentStatuses.Refunded;
    [JsonIgnore]
    public bool IsPartlyRefunded => Status == OrderPaymentStatuses.PartlyRefunded;

    public Version GetDtoVersion()
    {
        // Returns the fixed version 1.7 regardless of the instance's contents.
        return new Version(1, 7);
    }
}
