/*
 * Records a tip being set on an order: old and new tip amounts as Money, the payment method, the
 * outlet, optional ids from the closed check and company, a reference number and an optional
 * invoice order type. It carries no nested models, so it reports no sub-versions.
 */
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using MediatR;
using ProtoBuf;
using System;
using System.Linq;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Events.Sales.Orders;

[ProtoContract]
public class OrderSetTipEvent : BaseEvent
{
    [ProtoMember(1)]
    public Guid OrderId { get; set; }

    [ProtoMember(2)]
    public Guid OutletId { get; set; }

    [ProtoMember(3)]
    public PaymentMethod PaymentMethod { get; set; }

    [ProtoMember(4)]
    public Money PreviousTip { get; set; }

    [ProtoMember(5)]
    public Money NewTip { get; set; }

    [ProtoMember(6)]
    public Guid? ClosedCheckTenantUserId { get; set; }

    [ProtoMember(7)]
    public Guid? ClosedCheckClientId { get; set; }

    [ProtoMember(8)]
    public Guid? CompanyId { get; set; }

    /// <summary>
    /// Not nullable here, unlike the optional reference numbers on the check and checkout events,
    /// so every tip event carries one, 0 if unset.
    /// </summary>
    [ProtoMember(9)]
    public long ReferenceNumber { get; set; }

    [ProtoMember(10)]
    public InvoiceOrderTypes? InvoiceOrderType { get; set; }

    /// <summary>
    /// Version 1.3 applies to this ten-field contract.
    /// </summary>
    public override Version GetDtoVersion() => new(1, 3);

    /// <summary>
    /// Fully qualified because System.Collections.Generic is not imported in this file.
    /// </summary>
    protected override System.Collections.Generic.IEnumerable<Version> GetSubVersions() => Enumerable.Empty<Version>();

    public OrderSetTipEvent() { }

    public OrderSetTipEvent(
        Guid orderId,
        Guid outletId,
        PaymentMethod paymentMethod,
        Money previousTip,
        Money newTip,
        Guid? closedCheckTenantUserId,
        Guid? closedCheckClientId,
        Guid? companyId,
        long referenceNumber, 
        InvoiceOrderTypes? invoiceOrderType)
    {
        OrderId = orderId;
        OutletId = outletId;
        PaymentMethod = paymentMethod;
        PreviousTip = previousTip;
        NewTip = newTip;
        ClosedCheckTenantUserId = closedCheckTenantUserId;
        ClosedCheckClientId = closedCheckClientId;
        CompanyId = companyId;
        ReferenceNumber = referenceNumber;
        InvoiceOrderType = invoiceOrderType;
    }
}
