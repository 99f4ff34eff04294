/*
 * Identifies a handled refund by order, payment and refund reference together with the payment
 * method; all four fields are required values and no nested model is carried, so no sub-versions
 * are reported.
 */
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using MediatR;
using ProtoBuf;
using System;
using System.Linq;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Events.Sales.Orders;

[ProtoContract]
public class OrderUnhandledRefundHandledEvent : BaseEvent
{
    [ProtoMember(1)]
    public Guid OrderId { get; set; }

    [ProtoMember(2)]
    public Guid PaymentId { get; set; }

    [ProtoMember(3)]
    public Guid RefundReference { get; set; }

    [ProtoMember(4)]
    public PaymentMethod PaymentMethod { get; set; }

    public override Version GetDtoVersion() => new(1, 1);

    /// <summary>
    /// Fully qualified since System.Collections.Generic is not among this file's usings.
    /// </summary>
    protected override System.Collections.Generic.IEnumerable<Version> GetSubVersions() => Enumerable.Empty<Version>();

    public OrderUnhandledRefundHandledEvent(Guid orderId, Guid paymentId, Guid refundReference, PaymentMethod paymentMethod)
    {
        OrderId = orderId;
        PaymentId = paymentId;
        RefundReference = refundReference;
        PaymentMethod = paymentMethod;
    }

    public OrderUnhandledRefundHandledEvent()
    {
    }
}
