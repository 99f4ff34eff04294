/*
 * Gift card sale metadata as IMetadata, built by Newtonsoft.Json through the full constructor. The
 * shorter constructors fill only the delivery options or only the card number and leave the rest
 * at defaults. Every property is read-only except DraftGiftCardId, which SetDraftGiftCardId can
 * change or clear.
 */
using Newtonsoft.Json;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.Constants;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Metadata.GiftCards;

public class GiftCardMetadata : IMetadata
{
    [JsonConstructor]
    public GiftCardMetadata(string id, string email, string sms, string sendingBy, bool printQr, 
        string giftCardNumber, CardNumberTypes giftCardNumberType, Guid? draftGiftCardId, decimal? amount)
    {
        Id = id;
        Email = email;
        Sms = sms;
        SendingBy = sendingBy;
        PrintQr = printQr;
        GiftCardNumber = giftCardNumber;
        GiftCardNumberType = giftCardNumberType;
        DraftGiftCardId = draftGiftCardId;
        Amount = amount;
    }

    /// <summary>
    /// Delivery-only form: Id, number, amount and draft id stay null and GiftCardNumberType takes
    /// its default value.
    /// </summary>
    public GiftCardMetadata(string email, string sms, bool printQr)
    {
        Email = email;
        Sms = sms;
        PrintQr = printQr;
    }

    public GiftCardMetadata(string giftCardNumber)
    {
        GiftCardNumber = giftCardNumber;
    }

    public string Id { get; }
    public string Email { get; }
    public string Sms { get; }
    public string SendingBy { get; }
    public bool PrintQr { get;  }
    public string GiftCardNumber { get; }
    public CardNumberTypes GiftCardNumberType { get; }
    public Guid? DraftGiftCardId { get; private set; }
    public decimal? Amount { get; }

    public void SetDraftGiftCardId(Guid? draftGiftCardId)
    {
        DraftGiftCardId = draftGiftCardId;
    }

    public string GetMetadataType()
    {
        return MetadataTypes.Giftcard;
    }
}
