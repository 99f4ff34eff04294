/*
 * Product kinds 0 to 13. Five members carry a DisplayAttribute name, so code that reads that
 * attribute finds none on the other members.
 */
using System.ComponentModel.DataAnnotations;

namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum ProductTypes
{
    Standard = 0,
    GlassBottle = 1,
    Volume = 2,
    Weight = 3,
    TimeBased = 4,
    [Display(Name = "Gift Card")]
    GiftCard = 5,
    [Display(Name = "Wallet")]
    Wallet = 6,
    MultiProduct = 7,
    [Display(Name = "Retain24 Gift Card")]
    Retain24GiftCard = 8,
    [Display(Name = "MPS Gift Card")]
    MpsGiftCard = 9,
    [Display(Name = "Stammy Wallet")]
    StammyWallet = 10,
    Voucher = 11,
    StampCard = 12,
    Rental = 13
}
