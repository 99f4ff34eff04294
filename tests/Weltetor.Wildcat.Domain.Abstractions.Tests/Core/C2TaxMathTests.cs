/*
 * Checks extracting tax from gross amounts with TaxAmounts and TaxValue, the errors and fallbacks
 * when a mandatory tax is missing, and how MoneyWithTaxRate matches rates.
 */
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.Exceptions;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

namespace Weltetor.Wildcat.Domain.Abstractions.Tests.Core;

public class C2TaxMathTests
{
    private static Money Sek(decimal amount) => new(amount, new CurrencyCode("SEK"));

    [Fact]
    public void One_vat_is_taken_out_of_a_gross_amount()
    {
        var taxes = new TaxAmounts(new[] { new TaxValue(TaxTypes.VAT, 25m) });

        // At 25%, the tax in 125 gross is 125 * 25 / 125 = 25, leaving 100 net.
        Assert.Equal(Sek(25m), taxes.GetTaxAmount(Sek(125m)));
        Assert.Equal(Sek(100m), taxes.GetAmountExclTax(Sek(125m)));
    }

    [Fact]
    public void Each_tax_is_worked_out_on_the_full_gross_amount()
    {
        var rates = new[] { new TaxValue(TaxTypes.VAT, 25m), new TaxValue(TaxTypes.SalesTax, 10m) };
        var taxes = new TaxAmounts(rates);

        // Each rate is applied to the full 110 gross: VAT 110 * 25 / 125 = 22, sales tax 110 * 10
        // / 110 = 10. The total is 32 and the net is 110 - 32 = 78, not a compounded figure.
        Assert.Equal(Sek(32m), taxes.GetTaxAmount(Sek(110m)));
        Assert.Equal(Sek(78m), taxes.GetAmountExclTax(Sek(110m)));
        Assert.Equal(
            new[] { new MoneyWithTaxRate(25m, Sek(22m)), new MoneyWithTaxRate(10m, Sek(10m)) },
            taxes.GetIndividualTaxes(Sek(110m), rates).ToArray());
        // A single rate leaves 110 - 22 = 88.
        Assert.Equal(88m, rates[0].GetAmountExclTax(110m));
        Assert.Equal(Sek(10m), rates[1].GetTaxAmount(Sek(110m)));
    }

    [Fact]
    public void Missing_mandatory_tax_throws_with_its_error_code()
    {
        var empty = new TaxAmounts(Array.Empty<TaxValue>());
        // A list holding only null counts as having no tax, just like an empty one.
        var onlyDefault = new TaxAmounts(new TaxValue[] { null });

        foreach (var taxes in new[] { empty, onlyDefault })
        {
            var a = Assert.Throws<BadRequestException>(() => taxes.GetTaxAmount(Sek(125m)));
            var b = Assert.Throws<BadRequestException>(() => taxes.GetAmountExclTax(Sek(125m)));
            Assert.Equal(TaxAmountsErrorCodes.MissingMandatoryTaxValues, a.ErrorCode);
            Assert.Equal(TaxAmountsErrorCodes.MissingMandatoryTaxValues, b.ErrorCode);
        }

        // With isTaxMandatory false, a missing tax means zero tax and the full amount as net. A
        // null amount still throws.
        Assert.Equal(Sek(0m), empty.GetTaxAmount(Sek(125m), isTaxMandatory: false));
        Assert.Equal(Sek(125m), empty.GetAmountExclTax(Sek(125m), isTaxMandatory: false));
        Assert.Throws<ArgumentNullException>(() => empty.GetTaxAmount(null));
    }

    [Fact]
    public void MoneyWithTaxRate_matches_on_rate_and_currency_and_takes_abs()
    {
        var tax = new MoneyWithTaxRate(25m, Sek(-20m));

        // MatchesRate compares the rate and the currency and ignores the amount. Abs turns the
        // amount positive and keeps the rate.
        Assert.True(tax.MatchesRate(new MoneyWithTaxRate(25m, Sek(5m))));
        Assert.False(tax.MatchesRate(new MoneyWithTaxRate(12m, Sek(-20m))));
        Assert.False(tax.MatchesRate(new MoneyWithTaxRate(25m, new Money(-20m, new CurrencyCode("EUR")))));
        Assert.Equal(new MoneyWithTaxRate(25m, Sek(20m)), tax.Abs());
    }
}
