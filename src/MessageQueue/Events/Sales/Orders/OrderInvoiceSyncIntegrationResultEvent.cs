/*
 * Reports the outcome of syncing an order's invoice to an integration: the order id, the try
 * result, the charge and an optional refund reference, with no nested models and so an empty
 * sub-version list.
 */
using System;
using System.Collections.Generic;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.Models.IntegrationLogs;
using MediatR;
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Events.Sales.Orders;

[ProtoContract]
public class OrderInvoiceSyncIntegrationResultEvent : BaseEvent
{
    [ProtoMember(1)] public Guid OrderId { get; set; }

    [ProtoMember(2)] public TryResultTypes Result { get; set; }

    [ProtoMember(3)] public Charges Charge { get; set; }

    [ProtoMember(4)] public Guid? RefundReference { get; set; }

    public override Version GetDtoVersion() => new(1, 0);

    protected override IEnumerable<Version> GetSubVersions() => [];

    /// <summary>
    /// Newtonsoft uses this constructor when deserializing JSON; the parameterless constructor
    /// below is left for serializers that set properties one by one.
    /// </summary>
    [JsonConstructor]
    public OrderInvoiceSyncIntegrationResultEvent(Guid orderId, TryResultTypes result, Charges charge, Guid? refundReference)
    {
        OrderId = orderId;
        Result = result;
        Charge = charge;
        RefundReference = refundReference;
    }

    public OrderInvoiceSyncIntegrationResultEvent()
    {
    }
}
