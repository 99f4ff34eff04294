/*
 * Is the JSON payload for a gift card on a check: contact targets, sending choice, QR print flag,
 * card number and its type. The draft card id and amount are nullable, so they stay null when
 * absent.
 */
using System;
using Weltetor.Wildcat.Domain.Abstractions.Enums;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Checks.JsonObjects.GiftCards
{
  public class GiftCardMetaData : ICheckMetaData
  {
    public string Id { get; set; }
    public string Email { get; set; }
    public string Sms { get; set; }
    public string SendingBy { get; set; }
    public bool PrintQr { get; set; }
    public string GiftCardNumber { get; set; }
    public CardNumberTypes GiftCardNumberType { get; set; }
    public Guid? DraftGiftCardId { get; set; }
    public decimal? Amount { get; set; }
  }
}
