/*
 * Describes one refund of a payment as a tagged protobuf-net contract. It holds an id, an optional
 * refund time, the refunded amount with separate rounding and tip refund amounts, a status, a
 * refund reference id, an alternative payment method and two optional external strings. Tags
 * follow the property order from 1 to 10, not the constructor's parameter order.
 */
using ProtoBuf;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Sales.Orders;

[ProtoContract]
public class OrderPaymentRefund : IMessageQueueDto
{
    /// <summary>
    /// Stores each argument as given. Positional order here has no bearing on the wire format:
    /// refundedAt is the sixth argument but tag 2, and refundReference is the fifth but tag 7.
    /// </summary>
    public OrderPaymentRefund(Guid id, Money refundAmount, Money roundingAmount, Money tipRefundAmount, Guid refundReference,
        DateTime? refundedAt, OrderPaymentStatuses status, PaymentMethod alternativePaymentMethod, string externalReference, string externalIdentifier)
    {
        Id = id;
        RefundAmount = refundAmount;
        RoundingAmount = roundingAmount;
        RefundReference = refundReference;
        TipRefundAmount = tipRefundAmount;
        RefundedAt = refundedAt;
        Status = status;
        AlternativePaymentMethod = alternativePaymentMethod;
        ExternalReference = externalReference;
        ExternalIdentifier = externalIdentifier;
    }

    /// <summary>
    /// Parameterless constructor is used for serialization purposes
    /// </summary>
    public OrderPaymentRefund()
    {
    }

    [ProtoMember(1)]
    public Guid Id { get; set; }

    /// <summary>
    /// Nullable, so a refund with no time set sends no value and stays null on the receiving side.
    /// </summary>
    [ProtoMember(2)]
    public DateTime? RefundedAt { get; set; }

    [ProtoMember(3)]
    public Money RefundAmount { get; set; }

    [ProtoMember(4)]
    public Money RoundingAmount { get; set; }
    
    [ProtoMember(5)]
    public Money TipRefundAmount { get; set; }

    [ProtoMember(6)]
    public OrderPaymentStatuses Status { get; set; }

    [ProtoMember(7)]
    public Guid RefundReference { get; set; }
    
    [ProtoMember(8)]
    public PaymentMethod AlternativePaymentMethod { get; set; }

    /// <summary>
    /// ExternalReference and ExternalIdentifier may be null after deserialization even though the
    /// constructor takes them as non-nullable strings.
    /// </summary>
    [ProtoMember(9)]
    public string? ExternalReference { get; set; }

    [ProtoMember(10)]
    public string? ExternalIdentifier { get; set; }

    public Version GetDtoVersion()
    {
        // Reports shape 1.0 for this contract.
        return new Version(1, 0);
    }
}
