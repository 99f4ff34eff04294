/*
 * Integration kinds with explicit numbers; Unknown is -2, so default(IntegrationTypes), which is
 * 0, is not Unknown.
 */
using System.ComponentModel.DataAnnotations;

namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum IntegrationTypes
{
    Unknown = -2,
    Test = -1,
    Caspeco = 0,
    Planday = 1,
    PublicApi = 2,
    Fortnox = 3,
    Personalkollen = 4,
    Mews = 5,
    AdyenSettlementReport = 6,
    Deliverect = 7,
    EmailZReport = 8,
    Retain24 = 9,
    MpsGiftCard = 10,
    Nets = 11,
    Raindance = 12,
    Como = 13,
    Stammy = 14,
    Omniboost = 15,
    Maitres = 16,
    Adyen = 17,
    Surfboard = 18,
    Wolt = 19,
    /// <summary>
    /// The only member here with a DisplayAttribute, so code that reads that attribute finds a
    /// display name for this member and none for the rest.
    /// </summary>
    [Display(Name = "Penguin Lockers")]
    PenguinLockers = 20,
    ICoupon = 21,
    EANSupport = 22,
    PayAndGo = 23,
    AirportLoungeReport = 24,
    TableReservation = 25,
    Kwick = 26,
    TapToPay = 27
}
