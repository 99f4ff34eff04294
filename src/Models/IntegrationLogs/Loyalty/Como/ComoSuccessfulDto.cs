/*
 * Carries a purchase confirmation and an order id for a successful outcome. ResultType becomes
 * Successful through SuccessfulDto's constructor, and members 2 and 3 follow the base's member 1.
 * ValidateData checks no fields for Successful payloads.
 */
using System;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.IntegrationLogs.Loyalty.Como;

[ProtoContract]
public class ComoSuccessfulDto : SuccessfulDto
{
    public ComoSuccessfulDto(string purchaseConfirmation, Guid orderId)
    {
        this.PurchaseConfirmation = purchaseConfirmation;
        this.OrderId = orderId;
    }

    private ComoSuccessfulDto()
    {
    }

    [ProtoMember(2)]
    public string PurchaseConfirmation { get; private set; }

    [ProtoMember(3)]
    public Guid OrderId { get; private set; }
}
