/*
 * Classifies PaymentMethodTypes values into overlapping groups used by payment rules. Each
 * predicate is a fixed list, so any member not listed gives false. Some members sit in several
 * groups, such as Adyen and Nets in the alternate, third-party and sub-payment lists.
 */
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using System;

namespace Weltetor.Wildcat.Domain.Abstractions.Extensions;

public static class PaymentMethodTypeExtensions
{
    public static bool IsValid(this PaymentMethodTypes type)
    {
        // IsDefined rejects numeric values with no declared member, and None is excluded on top of
        // that.
        return Enum.IsDefined(typeof(PaymentMethodTypes), type) && type != PaymentMethodTypes.None;
    }

    public static bool IsSystemPaymentType(this PaymentMethodTypes type)
    {
        // Covers every type accepted by the gift card and wallet predicates below, plus Manual and
        // Como.
        return type switch
        {
            PaymentMethodTypes.GiftCards => true,
            PaymentMethodTypes.Wallet => true,
            PaymentMethodTypes.Retain24GiftCard => true,
            PaymentMethodTypes.MpsGiftCard => true,
            PaymentMethodTypes.Manual => true,
            PaymentMethodTypes.Como => true,
            PaymentMethodTypes.StammyWallet => true,
            _ => false
        };
    }

    public static bool IsGiftCardPaymentType(this PaymentMethodTypes type)
    {
        return type switch
        {
            PaymentMethodTypes.GiftCards
                or PaymentMethodTypes.Retain24GiftCard
                or PaymentMethodTypes.MpsGiftCard => true,
            _ => false
        };
    }

    public static bool IsWalletPaymentType(this PaymentMethodTypes type)
    {
        return type is PaymentMethodTypes.Wallet or PaymentMethodTypes.StammyWallet;
    }

    public static bool IsAllowedAlternatePaymentType(this PaymentMethodTypes type)
    {
        return type == PaymentMethodTypes.Adyen
            || type == PaymentMethodTypes.InStore
            || type == PaymentMethodTypes.Invoice
            || type == PaymentMethodTypes.Nets;
    }

    /// <summary>
    /// Overlaps with HasSubPaymentSupport on Adyen and Nets. Surfboard has sub-payment support
    /// without being third-party.
    /// </summary>
    public static bool IsThirdPartyPaymentType(this PaymentMethodTypes type)
    {
        return type switch
        {
            PaymentMethodTypes.Adyen
                or PaymentMethodTypes.Mews
                or PaymentMethodTypes.Deliverect
                or PaymentMethodTypes.Nets
             => true,
            _ => false
        };
    }

    public static bool IsLoyaltyPaymentType(this PaymentMethodTypes type)
    {
        return type == PaymentMethodTypes.Como;
    }

    public static bool IsCheckoutPaymentAllowedType(this PaymentMethodTypes type)
    {
        // Only Adyen and Invoice pass, a subset of the alternate types above.
        return type == PaymentMethodTypes.Adyen || type == PaymentMethodTypes.Invoice;
    }

    public static bool IsDisplayNameAllowedPaymentType(this PaymentMethodTypes type)
    {
        return type == PaymentMethodTypes.Retain24GiftCard || type == PaymentMethodTypes.MpsGiftCard;
    }

    public static bool HasSubPaymentSupport(this PaymentMethodTypes type)
    {
        return type switch
        {
            PaymentMethodTypes.Adyen 
                or PaymentMethodTypes.Nets 
                or PaymentMethodTypes.Surfboard => true,
            _ => false,
        };
    }

    public static bool IsTipAllowedPaymentType(this PaymentMethodTypes type)
    {
        // Only these three pass; types such as Adyen and Nets give false.
        return type switch
        {
            PaymentMethodTypes.Invoice 
                or PaymentMethodTypes.Mews 
                or PaymentMethodTypes.Maitres => true,
            _ => false,
        };
    }
}
