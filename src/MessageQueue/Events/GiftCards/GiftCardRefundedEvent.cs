/*
 * A message describing a gift card refund: the card, its order, the payment and refund transaction
 * ids, an external refund reference and the issuing client. Success is derived from whether a
 * refund transaction id is present, and the card's own version is reported as a sub-version.
 */
using Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.GiftCards;
using MediatR;
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Events.GiftCards;

[ProtoContract]
public class GiftCardRefundedEvent : BaseEvent
{
    public GiftCardRefundedEvent(GiftCard giftCard, Guid? orderId, string paymentTransactionId, string refundTransactionId, Guid? externalRefundReference, Guid? clientId)
    {
        GiftCard = giftCard;
        OrderId = orderId;
        PaymentTransactionId = paymentTransactionId;
        RefundTransactionId = refundTransactionId;
        ExternalRefundReference = externalRefundReference;
        ClientId = clientId;
    }

    public GiftCardRefundedEvent()
    {
    }

    [ProtoMember(1)]
    public GiftCard GiftCard { get; set; }

    [ProtoMember(2)]
    public Guid? OrderId { get; set; }

    [ProtoMember(3)]
    public string? PaymentTransactionId { get; set; }

    [ProtoMember(4)]
    public string? RefundTransactionId { get; set; }

    /// <summary>
    /// Client reference given to service to wallet to identify refund
    /// </summary>
    [ProtoMember(5)]
    public Guid? ExternalRefundReference { get; set; }

    /// <summary>
    /// The client that issued the refund
    /// </summary>
    [ProtoMember(6)]
    public Guid? ClientId { get; set; }

    /// <summary>
    /// This is neither a ProtoMember nor part of the JSON, so it is recomputed on each side; a null
    /// or empty RefundTransactionId means failure.
    /// </summary>
    [JsonIgnore]
    public bool IsSuccessful => !String.IsNullOrEmpty(this.RefundTransactionId);

    public override Version GetDtoVersion()
    {
        return new Version(1, 2);
    }

    protected override IEnumerable<Version> GetSubVersions()
    {
        // The iterator is lazy, so a null GiftCard throws only when the sub-versions are
        // enumerated.
        yield return GiftCard.GetDtoVersion();
    }
}
