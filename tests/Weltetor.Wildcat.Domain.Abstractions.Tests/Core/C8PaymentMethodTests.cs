/*
 * Pins the behaviour of payment-method value objects and the enum extensions around them. It
 * covers resolving a method from terminal issuer text and a card BIN, mapping a method to its tip
 * counterpart, and mapping product groups to payment types. It also covers custom methods with
 * display names and the membership predicates on the payment, product and product-group enums.
 * Expected values are built fresh and compared with Assert.Equal, so the tests rely on
 * PaymentMethod equality covering at least the id and the provider type.
 */
using Serilog.Core;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.Extensions;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

namespace Weltetor.Wildcat.Domain.Abstractions.Tests.Core;

public class C8PaymentMethodTests
{
    /// <summary>
    /// Issuer text wins whenever it names a brand, even when the BIN belongs to another brand, and
    /// abbreviations, mixed case and extra words around the brand name are accepted. Only when the
    /// issuer is null, empty or unrecognised does the BIN decide: a four- or six-digit prefix
    /// resolves, while the prefixes "99" and "4" and a missing BIN give Unknown. An issuer naming
    /// two brands has one pinned result.
    /// </summary>
    [Theory]
    [InlineData("MasterCard Debit", null, "MasterCard")]
    [InlineData("MC", "", "MasterCard")]
    [InlineData("Visa Credit", null, "Visa")]
    [InlineData("MAESTRO", null, "Maestro")]
    [InlineData("AMEX card", null, "American Express")]
    [InlineData("Bankkort MC", null, "MasterCard")]
    [InlineData("American Express", null, "American Express")]
    [InlineData("Electron", null, "Visa")]
    [InlineData("Vipps", null, "Vipps")]
    [InlineData("Swish", null, "Swish")]
    [InlineData("mastercard visa", null, "MasterCard")]
    [InlineData("Visa", "371449", "Visa")]
    [InlineData(null, "411111", "Visa")]
    [InlineData("Some bank", "371449", "American Express")]
    [InlineData("", "5412", "MasterCard")]
    [InlineData(null, "6759", "Maestro")]
    [InlineData(null, "99", "Unknown")]
    [InlineData(null, "4", "Unknown")]
    [InlineData(null, null, "Unknown")]
    public void GetPaymentMethod_reads_the_issuer_then_the_bin(string issuer, string bin, string expectedId)
    {
        // Logger.None discards log output, so resolution runs without a sink; the provider type
        // passed in is carried into the result.
        var method = PaymentMethod.GetPaymentMethod(Logger.None, issuer, bin, PaymentMethodTypes.Nets);

        // The expected value is built from the brand id and the same provider type, so a wrong
        // provider type on the result fails the test as surely as a wrong brand.
        Assert.Equal(new PaymentMethod(expectedId, PaymentMethodTypes.Nets), method);
    }

    [Fact]
    public void GetTipMethod_keeps_the_card_brand()
    {
        // Card-brand methods map to the tip method of the same brand whichever provider they came
        // from, unknown and other cards map to their own tip counterparts, and cash, invoice and
        // the named integration each keep a dedicated tip method.
        Assert.Equal(PaymentMethod.TipVisa, PaymentMethod.GetTipMethod(PaymentMethod.AdyenVisa));
        Assert.Equal(PaymentMethod.TipUnknown, PaymentMethod.GetTipMethod(PaymentMethod.NetsUnknown));
        Assert.Equal(PaymentMethod.TipMasterCard, PaymentMethod.GetTipMethod(PaymentMethod.SurfboardMasterCard));
        Assert.Equal(PaymentMethod.TipOther, PaymentMethod.GetTipMethod(PaymentMethod.AdyenOther));
        Assert.Equal(PaymentMethod.TipCash, PaymentMethod.GetTipMethod(PaymentMethod.Cash));
        Assert.Equal(PaymentMethod.TipInvoice, PaymentMethod.GetTipMethod(PaymentMethod.Invoice));
        Assert.Equal(PaymentMethod.TipMews, PaymentMethod.GetTipMethod(PaymentMethod.Mews));
        // A generic gift-card method falls back to the plain Tip method, while a provider-specific
        // gift card is refused with NotSupportedException and null with ArgumentNullException.
        Assert.Equal(PaymentMethod.Tip, PaymentMethod.GetTipMethod(PaymentMethod.GiftCards));
        Assert.Throws<NotSupportedException>(() => PaymentMethod.GetTipMethod(PaymentMethod.AdyenGiftcard));
        Assert.Throws<ArgumentNullException>(() => PaymentMethod.GetTipMethod(null));
    }

    [Fact]
    public void Types_and_display_names()
    {
        // Only the gift-card, provider gift-card and wallet product groups have a payment type; a
        // standard group throws ArgumentOutOfRangeException rather than returning None.
        Assert.Equal(PaymentMethodTypes.GiftCards, PaymentMethod.GetPaymentMethodType(ProductGroupTypes.GiftCard));
        Assert.Equal(PaymentMethodTypes.Retain24GiftCard, PaymentMethod.GetPaymentMethodType(ProductGroupTypes.Retain24GiftCard));
        Assert.Equal(PaymentMethodTypes.Wallet, PaymentMethod.GetPaymentMethodType(ProductGroupTypes.Wallet));
        Assert.Throws<ArgumentOutOfRangeException>(() => PaymentMethod.GetPaymentMethodType(ProductGroupTypes.Standard));

        // The valid list is every enum value except exactly None and GiftCards, so adding an enum
        // member grows the expected count without editing the test.
        var valid = PaymentMethod.GetValidPaymentMethodTypes().ToList();
        Assert.DoesNotContain(PaymentMethodTypes.None, valid);
        Assert.DoesNotContain(PaymentMethodTypes.GiftCards, valid);
        Assert.Equal(Enum.GetValues<PaymentMethodTypes>().Length - 2, valid.Count);

        // A custom method starts without a display name and GetDisplayName falls back to its id;
        // SetDisplayName is chained here, and the instance is still expected to equal a fresh
        // Custom with the same id afterwards.
        var custom = PaymentMethod.Custom("House");
        Assert.False(custom.HasDisplayName);
        Assert.Equal("House", custom.GetDisplayName());
        Assert.Equal("Our house", custom.SetDisplayName("Our house").GetDisplayName());
        Assert.Equal(PaymentMethod.Custom("House"), custom);
        // ToString joins the brand name and the provider type with a space.
        Assert.Equal("Visa Adyen", PaymentMethod.AdyenVisa.ToString());
        // A whitespace-only id is refused with ArgumentException.
        Assert.Throws<ArgumentException>(() => PaymentMethod.Custom(" "));

        // Enum display names split a PascalCase member name into words; a single-word member stays
        // as it is.
        Assert.Equal("Gift Card", ProductTypes.GiftCard.GetDisplayName());
        Assert.Equal("Penguin Lockers", IntegrationTypes.PenguinLockers.GetDisplayName());
        Assert.Equal("Standard", ProductTypes.Standard.GetDisplayName());
    }

    [Fact]
    public void Type_predicates()
    {
        // IsValid rejects None and any number that is not a defined member, such as a cast 999.
        Assert.True(PaymentMethodTypes.Cash.IsValid());
        Assert.False(PaymentMethodTypes.None.IsValid());
        Assert.False(((PaymentMethodTypes)999).IsValid());
        // Each remaining predicate is a set-membership test, pinned with one member inside and,
        // where useful, one outside.
        Assert.True(PaymentMethodTypes.Manual.IsSystemPaymentType());
        Assert.False(PaymentMethodTypes.Adyen.IsSystemPaymentType());
        Assert.True(PaymentMethodTypes.MpsGiftCard.IsGiftCardPaymentType());
        Assert.False(PaymentMethodTypes.Wallet.IsGiftCardPaymentType());
        Assert.True(PaymentMethodTypes.StammyWallet.IsWalletPaymentType());
        Assert.True(PaymentMethodTypes.InStore.IsAllowedAlternatePaymentType());
        Assert.False(PaymentMethodTypes.Cash.IsAllowedAlternatePaymentType());
        Assert.True(PaymentMethodTypes.Deliverect.IsThirdPartyPaymentType());
        Assert.False(PaymentMethodTypes.Surfboard.IsThirdPartyPaymentType());
        Assert.True(PaymentMethodTypes.Como.IsLoyaltyPaymentType());
        Assert.True(PaymentMethodTypes.Invoice.IsCheckoutPaymentAllowedType());
        Assert.False(PaymentMethodTypes.Nets.IsCheckoutPaymentAllowedType());
        Assert.True(PaymentMethodTypes.Retain24GiftCard.IsDisplayNameAllowedPaymentType());
        Assert.False(PaymentMethodTypes.GiftCards.IsDisplayNameAllowedPaymentType());
        Assert.True(PaymentMethodTypes.Surfboard.HasSubPaymentSupport());
        Assert.False(PaymentMethodTypes.Cash.HasSubPaymentSupport());
        Assert.True(PaymentMethodTypes.Maitres.IsTipAllowedPaymentType());
        Assert.False(PaymentMethodTypes.Adyen.IsTipAllowedPaymentType());

        // The product and product-group predicates are checked the same way; the StammyWallet
        // group is outside the system set while Wallet is inside it.
        Assert.True(ProductTypes.Rental.IsSystemProductType());
        Assert.False(ProductTypes.Standard.IsSystemProductType());
        Assert.True(ProductTypes.Retain24GiftCard.IsGiftCardProductType());
        Assert.True(ProductTypes.MpsGiftCard.IsGiftCardProductType());
        Assert.False(ProductTypes.StammyWallet.IsGiftCardProductType());
        Assert.True(ProductTypes.StammyWallet.IsWalletProductType());
        Assert.False(ProductTypes.GiftCard.IsWalletProductType());
        Assert.True(ProductGroupTypes.Vouchers.IsSystemProductGroupType());
        Assert.True(ProductGroupTypes.Wallet.IsSystemProductGroupType());
        Assert.False(ProductGroupTypes.StammyWallet.IsSystemProductGroupType());
    }
}
