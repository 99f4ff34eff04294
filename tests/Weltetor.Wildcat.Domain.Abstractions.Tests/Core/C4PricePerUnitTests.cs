/*
 * Checks PricePerUnit, a unit price plus an additional price, for part-by-part arithmetic, text
 * output, zero values and null operands.
 */
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

namespace Weltetor.Wildcat.Domain.Abstractions.Tests.Core;

public class C4PricePerUnitTests
{
    private static PricePerUnit Sek(decimal unit, decimal additional) =>
        new(new Money(unit, new CurrencyCode("SEK")), new Money(additional, new CurrencyCode("SEK")));

    [Fact]
    public void Unit_prices_add_subtract_and_print_per_part()
    {
        var price = Sek(10m, 2m);

        // The parts add separately: 10 + 5 and 2 + 0.
        Assert.Equal(Sek(15m, 2m), price + Sek(5m, 0m));
        Assert.Equal(Sek(5m, 2m), price - Sek(5m, 0m));
        Assert.Equal(Sek(10m, 2m), PricePerUnit.Zero() + price);
        Assert.Equal("10.00 SEK + 2.00 SEK", price.ToString());
        Assert.Equal("10.00 + 2.00", price.ToStringWithoutCurrency());
        // A zero additional part is left out of the text.
        Assert.Equal("5.00 SEK", Sek(5m, 0m).ToString());
        Assert.Equal("5.00", Sek(5m, 0m).ToStringWithoutCurrency());
    }

    [Fact]
    public void Zero_is_zero_in_both_parts()
    {
        Assert.True(PricePerUnit.Zero("SEK").IsZeroAmount);
        Assert.Equal(PricePerUnit.Zero("SEK"), PricePerUnit.Zero(new CurrencyCode("SEK")));
        Assert.Equal(Sek(0m, 0m), PricePerUnit.Zero("SEK"));
        Assert.False(Sek(0m, 1m).IsZeroAmount);
        Assert.False(Sek(1m, 0m).IsZeroAmount);
    }

    [Fact]
    public void Null_operands_count_as_absent()
    {
        PricePerUnit none = null;
        var price = Sek(10m, 2m);

        // A null operand is treated as absent: subtracting from null negates both parts, and two
        // nulls throw. A EUR unit price added to SEK throws even though the other part is an
        // unknown-currency zero.
        Assert.Equal(price, none + price);
        Assert.Equal(price, price + none);
        Assert.Equal(Sek(-10m, -2m), none - price);
        Assert.Equal(price, price - none);
        Assert.Throws<ArgumentNullException>(() => none + none);
        Assert.Throws<ArgumentNullException>(() => none - none);
        Assert.Throws<InvalidOperationException>(() =>
            price + new PricePerUnit(new Money(1m, new CurrencyCode("EUR")), Money.Zero()));
    }
}
