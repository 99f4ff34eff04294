/*
 * Requests a refund for an order, carrying the full Order, a refund reference and an optional
 * client id, and reporting the Order's DTO version as its sub-version.
 */
using Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Sales.Orders;
using MediatR;
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Events.Sales.Orders;

[ProtoContract]
public class OrderRefundRequestedEvent : BaseEvent
{
    [ProtoMember(1)]
    public Order Order { get; set; }

    [ProtoMember(2)]
    public Guid RefundReference { get; set; }

    /// <summary>
    /// Nullable, so a request may come without a client.
    /// </summary>
    [ProtoMember(3)]
    public Guid? ClientId { get; set; }

    /// <summary>
    /// Version 1.2 applies to the envelope, separate from the nested Order version below.
    /// </summary>
    public override Version GetDtoVersion() 
        => new(1, 2);

    protected override IEnumerable<Version> GetSubVersions()
    {
        yield return Order.GetDtoVersion();
    }

    public OrderRefundRequestedEvent(Order order, Guid refundReference, Guid? clientId)
    {
        Order = order;
        RefundReference = refundReference;
        ClientId = clientId;
    }

    public OrderRefundRequestedEvent()
    {
    }
}
