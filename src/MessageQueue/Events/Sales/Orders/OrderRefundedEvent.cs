/*
 * Announces a refunded order, carrying the Order model and its refund reference, and reporting the
 * Order's DTO version as its sub-version.
 */
using Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Sales.Orders;
using MediatR;
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Events.Sales.Orders;

[ProtoContract]
public class OrderRefundedEvent : BaseEvent
{
    [ProtoMember(1)]
    public Order Order { get; set; }

    [ProtoMember(2)]
    public Guid RefundReference { get; set; }

    /// <summary>
    /// This envelope is at major version 3.
    /// </summary>
    public override Version GetDtoVersion() => new(3, 0);

    protected override IEnumerable<Version> GetSubVersions()
    {
        yield return Order.GetDtoVersion();
    }

    public OrderRefundedEvent(Order order, Guid refundReference)
    {
        Order = order;
        RefundReference = refundReference;
    }

    public OrderRefundedEvent()
    {
    }
}
