/*
 * Carries one gift card as a protobuf message. It holds the card number and its CardNumberTypes
 * kind, when it was sold and by which outlet, and an optional expiry. It also holds the original
 * Amount and the current Balance as Money values, the tenant and timestamps. The constructor fills
 * fields 1 to 11 in number order, and GetDtoVersion reports 1.2.
 */
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.GiftCards;
[ProtoContract]
public class GiftCard : IMessageQueueDto
{
    public GiftCard()
    {

    }

    public GiftCard(Guid id, DateTime created, DateTime modified, string giftCardNumber, CardNumberTypes giftCardNumberType, DateTime soldDate, DateTime? expiryDate, Money amount, Money balance, Guid tenantId, Guid soldOutletId)
    {
        Id = id;
        Created = created;
        Modified = modified;
        GiftCardNumber = giftCardNumber;
        GiftCardNumberType = giftCardNumberType;
        SoldDate = soldDate;
        ExpiryDate = expiryDate;
        Amount = amount;
        Balance = balance;
        TenantId = tenantId;
        SoldOutletId = soldOutletId;
    }

    [ProtoMember(1)]
    public Guid Id { get; set; }

    [ProtoMember(2)]
    public DateTime Created { get; set; }

    [ProtoMember(3)]
    public DateTime Modified { get; set; }

    [ProtoMember(4)]
    public string GiftCardNumber { get; set; }

    [ProtoMember(5)]
    public CardNumberTypes GiftCardNumberType { get; set; }

    [ProtoMember(6)]
    public DateTime SoldDate { get; set; }

    /// <summary>
    /// Nullable: a null value is left out of the message and reads back as null.
    /// </summary>
    [ProtoMember(7)]
    public DateTime? ExpiryDate { get; set; }

    [ProtoMember(8)]
    public Money Amount { get; set; }

    /// <summary>
    /// Balance is stored apart from Amount, and nothing here keeps Balance at or below Amount.
    /// </summary>
    [ProtoMember(9)]
    public Money Balance { get; set; }

    [ProtoMember(10)]
    public Guid TenantId { get; set; }

    [ProtoMember(11)]
    public Guid SoldOutletId { get; set; }

    public Version GetDtoVersion() => new(1, 2);
}
