/*
 * Checks Money arithmetic, text output, zero values and equality, including how the unknown
 * currency of Money.Zero() combines with a known one, and comparison within a margin.
 */
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

namespace Weltetor.Wildcat.Domain.Abstractions.Tests.Core;

public class C1MoneyTests
{
    private static Money Sek(decimal amount) => new(amount, new CurrencyCode("SEK"));

    [Fact]
    public void Arithmetic_keeps_the_known_currency_and_unknown_seeds_sums()
    {
        // Zero() has the unknown currency, so adding it to either side keeps SEK.
        var sum = Sek(10m) + Money.Zero();

        Assert.Equal(Sek(10m), sum);
        Assert.Equal(Sek(10m), Money.Zero() + Sek(10m));
        Assert.Equal(Sek(-2.5m), Sek(7.5m) - Sek(10m));
        Assert.Equal(Sek(2.5m), Sek(-2.5m).Abs());
        Assert.Equal(Sek(-4m), Sek(4m).FlipAmount());
        // Amounts print with two decimals followed by the code. The unknown currency prints no
        // code.
        Assert.Equal("10.00 SEK", sum.ToString());
        Assert.Equal("10.00", sum.ToStringWithoutCurrency());
        Assert.Equal("0.00", Money.Zero().ToString());
    }

    [Fact]
    public void Two_different_known_currencies_throw()
    {
        var eur = new Money(1m, new CurrencyCode("EUR"));

        // Both addition and subtraction throw when SEK meets EUR.
        Assert.Throws<InvalidOperationException>(() => Sek(10m) + eur);
        Assert.Throws<InvalidOperationException>(() => eur - Sek(10m));
    }

    [Fact]
    public void Zero_and_equality_compare_amount_and_currency()
    {
        Assert.True(Money.Zero("SEK").IsZeroAmount);
        Assert.False(Sek(0.01m).IsZeroAmount);
        Assert.Equal(Money.Zero("SEK"), Money.Zero(new CurrencyCode("SEK")));
        Assert.Equal(CurrencyCode.Unknown.Code, Money.Zero().CurrencyCode);
        Assert.True(Sek(10m) == Sek(10.00m));
        Assert.True(Sek(10m) != new Money(10m, new CurrencyCode("EUR")));
        Assert.True(Sek(10m) != Sek(10.01m));
    }

    [Fact]
    public void Equals_with_margin_allows_small_differences_in_one_currency()
    {
        // EqualityMargin allows a 0.01 difference in either direction but not 0.02. Even with a
        // margin of 1, the currency must match and a null argument gives false.
        Assert.True(Sek(10m).Equals(Sek(10.01m), Money.EqualityMargin));
        Assert.True(Sek(10.01m).Equals(Sek(10m), Money.EqualityMargin));
        Assert.False(Sek(10m).Equals(Sek(10.02m), Money.EqualityMargin));
        Assert.False(Sek(10m).Equals(new Money(10m, new CurrencyCode("EUR")), 1m));
        Assert.False(Sek(10m).Equals((Money)null, 1m));
    }
}
