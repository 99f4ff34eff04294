/*
 * Reports an order's invoice handling status changing, carrying the full Order model with the
 * previous and new status so consumers see both ends of the transition.
 */
using Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Sales.Orders;
using Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Orders;
using MediatR;
using Newtonsoft.Json;
using ProtoBuf;
using System;
using System.Collections.Generic;
using InvoiceHandlingStatuses = Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Sales.Orders.InvoiceHandlingStatuses;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Events.Sales.Orders;

[ProtoContract]
public class OrderInvoiceHandlingUpdatedEvent : BaseEvent
{
    [ProtoMember(1)]
    public Order Order { get; set; }

    /// <summary>
    /// Typed through the alias above, so this is the message queue model's enum, not one from the
    /// other Orders namespace that is also imported.
    /// </summary>
    [ProtoMember(2)]
    public InvoiceHandlingStatuses PreviousInvoiceHandlingStatus { get; set; }

    [ProtoMember(3)]
    public InvoiceHandlingStatuses NewInvoiceHandlingStatus { get; set; }

    public override Version GetDtoVersion() => new(1, 0);

    protected override IEnumerable<Version> GetSubVersions()
    {
        yield return Order.GetDtoVersion();
    }

    /// <summary>
    /// Newtonsoft builds the event through this constructor, matching parameter names to JSON
    /// property names.
    /// </summary>
    [JsonConstructor]
    public OrderInvoiceHandlingUpdatedEvent(Order order, InvoiceHandlingStatuses previousInvoiceHandlingStatus, InvoiceHandlingStatuses newInvoiceHandlingStatus)
    {
        Order = order;
        PreviousInvoiceHandlingStatus = previousInvoiceHandlingStatus;
        NewInvoiceHandlingStatus = newInvoiceHandlingStatus;
    }

    public OrderInvoiceHandlingUpdatedEvent() { }
}
