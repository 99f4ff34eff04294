/*
 * Announces a captured checkout, wrapping the Checkout model with an optional reference number and
 * reporting the checkout's own DTO version alongside this event's version.
 */
using System;
using System.Collections.Generic;
using Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Sales.Checkouts;
using MediatR;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Events.Sales.Checkouts;

[ProtoContract]
public class CheckoutCapturedEvent : BaseEvent
{
    [ProtoMember(1)] public Checkout Checkout { get; set; }

    [ProtoMember(2)] public long? ReferenceNumber { get; set; }

    public override Version GetDtoVersion() => new(1, 0);

    /// <summary>
    /// The iterator runs lazily, so Checkout is read only when the sequence is enumerated and must
    /// be set by then.
    /// </summary>
    protected override IEnumerable<Version> GetSubVersions()
    {
        yield return Checkout.GetDtoVersion();
    }

    public CheckoutCapturedEvent()
    {
    }

    public CheckoutCapturedEvent(Checkout checkout, long? referenceNumber)
    {
        Checkout = checkout;
        ReferenceNumber = referenceNumber;
    }
}
