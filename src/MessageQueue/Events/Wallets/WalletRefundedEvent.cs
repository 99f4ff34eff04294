/*
 * Reports the result of refunding a wallet payment, carrying the Wallet, an optional order id,
 * both transaction ids and an optional external refund reference; success is derived rather than
 * stored.
 */
using Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Wallets;
using MediatR;
using Newtonsoft.Json;
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Events.Wallets;

[ProtoContract]
public class WalletRefundedEvent : BaseEvent
{
    [ProtoMember(1)] public Wallet Wallet { get; set; }

    [ProtoMember(2)] public Guid? OrderId { get; set; }

    [ProtoMember(3)] public string PaymentTransactionId { get; set; }

    [ProtoMember(4)] public string RefundTransactionId { get; set; }

    [ProtoMember(5)] public Guid? ExternalRefundReference { get; set; }

    /// <summary>
    /// True only when RefundTransactionId is neither null nor empty, so "" gives false; it is
    /// ignored by JSON and has no ProtoMember, so each side recomputes it from the transferred id.
    /// </summary>
    [JsonIgnore]
    public bool IsSuccessful => !string.IsNullOrEmpty(RefundTransactionId);

    public override Version GetDtoVersion()
    {
        return new Version(1, 1);
    }

    protected override IEnumerable<Version> GetSubVersions() => Enumerable.Empty<Version>();

    public WalletRefundedEvent(Wallet wallet, Guid? orderId, string paymentTransactionId, string refundTransactionId,
        Guid? externalRefundReference)
    {
        Wallet = wallet;
        OrderId = orderId;
        PaymentTransactionId = paymentTransactionId;
        RefundTransactionId = refundTransactionId;
        ExternalRefundReference = externalRefundReference;
    }

    public WalletRefundedEvent()
    {
    }
}
