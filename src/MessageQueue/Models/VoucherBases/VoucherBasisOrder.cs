/*
 * Carries an order tied to a voucher basis over the message queue. It holds the order id, the type
 * the order was created from, its total as Money, the order's creation time, the payment method
 * kind, an optional reference number, the voucher basis and outlet ids, and a voucher number.
 * protobuf-net writes it by tag. GetDtoVersion returns 1.1.
 */
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Orders;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.VoucherBases;

[ProtoContract]
public class VoucherBasisOrder : IMessageQueueDto
{
    /// <summary>
    /// Copies its arguments and validates none of them. The parameter paymentMethodTypes maps to
    /// the PaymentMethodTypes property.
    /// </summary>
    public VoucherBasisOrder(Guid id,
                             DateTime created,
                             DateTime modified,
                             Guid orderId,
                             OrderCreatedFromTypes fromType,
                             Money totalAmount,
                             DateTime orderCreated,
                             VoucherOrderPaymentMethodTypes paymentMethodTypes,
                             long? referenceNumber,
                             Guid voucherBasisId,
                             Guid outletId,
                             long voucherNumber)
    {
        this.Id = id;
        this.Created = created;
        this.Modified = modified;
        this.OrderId = orderId;
        this.FromType = fromType;
        this.TotalAmount = totalAmount;
        this.OrderCreated = orderCreated;
        this.PaymentMethodTypes = paymentMethodTypes;
        this.ReferenceNumber = referenceNumber;
        this.VoucherBasisId = voucherBasisId;
        this.OutletId = outletId;
        this.VoucherNumber = voucherNumber;
    }

    public VoucherBasisOrder() { }

    [ProtoMember(1)]
    public Guid Id { get; set; }

    [ProtoMember(2)]
    public DateTime Created { get; set; }

    [ProtoMember(3)]
    public DateTime Modified { get; set; }

    [ProtoMember(4)]
    public Guid OrderId { get; set; }

    [ProtoMember(5)]
    public OrderCreatedFromTypes FromType { get; set; }

    [ProtoMember(6)]
    public Money TotalAmount { get; set; }

    [ProtoMember(7)]
    public DateTime OrderCreated { get; set; }

    /// <summary>
    /// Tags 11 and 12 are declared before tags 8 to 10. protobuf-net identifies fields by tag, not
    /// by source position, so when moving code each property must keep its own number.
    /// </summary>
    [ProtoMember(11)]
    public VoucherOrderPaymentMethodTypes PaymentMethodTypes { get; set; }

    /// <summary>
    /// Nullable: a null reference number writes no field, so a reader gets null back rather than 0.
    /// </summary>
    [ProtoMember(12)]
    public long? ReferenceNumber { get; set; }

    [ProtoMember(8)]
    public Guid VoucherBasisId { get; set; }

    [ProtoMember(9)]
    public Guid OutletId { get; set; }

    [ProtoMember(10)]
    public long VoucherNumber { get; set; }

    /// <summary>
    /// Returns 1.1 for every instance.
    /// </summary>
    public Version GetDtoVersion()
    {
        return new Version(1, 1);
    }
}
