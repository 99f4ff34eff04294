/*
 * Announces a change to an order's payment, carrying the updated OrderPayment model and the
 * payment method it replaced, and reporting the payment model's DTO version as its sub-version.
 */
using Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Sales.Orders;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using MediatR;
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Events.Sales.Orders;

[ProtoContract]
public class OrderPaymentUpdatedEvent : BaseEvent
{
    [ProtoMember(1)]
    public Guid OrderId { get; set; }

    [ProtoMember(2)]
    public OrderPayment Payment { get; set; }

    [ProtoMember(3)]
    public PaymentMethod OldPaymentMethod { get; set; }

    public override Version GetDtoVersion() => new(1, 0);

    protected override IEnumerable<Version> GetSubVersions()
    {
        // Read lazily during enumeration, so Payment must be set before the versions are collected
        // or this throws.
        yield return Payment.GetDtoVersion();
    }

    public OrderPaymentUpdatedEvent()
    {
    }

    public OrderPaymentUpdatedEvent(Guid orderId, OrderPayment payment, PaymentMethod oldPaymentMethod)
    {
        OrderId = orderId;
        Payment = payment;
        OldPaymentMethod = oldPaymentMethod;
    }
}
