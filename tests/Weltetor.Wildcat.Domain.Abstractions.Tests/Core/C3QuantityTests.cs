/*
 * Checks Quantity arithmetic and comparisons. Values are rounded to three decimals at construction
 * and after each operation, a null operand stands for an absent quantity, and division by zero is
 * refused.
 */
using Weltetor.Wildcat.Domain.Abstractions.Extensions;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

namespace Weltetor.Wildcat.Domain.Abstractions.Tests.Core;

public class C3QuantityTests
{
    private static Quantity Q(decimal value) => new(value);

    [Fact]
    public void Arithmetic_rounds_to_three_decimals_and_sums()
    {
        // 1.0005 becomes 1.000 while 1.0015 becomes 1.002, so midpoints round to even.
        Assert.Equal(1.000m, Q(1.0005m).Value);
        Assert.Equal(1.002m, Q(1.0015m).Value);
        Assert.Equal(Q(0.333m), Quantity.One / Quantity.Three);
        // Rounding after each step makes 1/3 = 0.333, then times 3 = 0.999, not 1. Similarly 0.333
        // * 0.333 = 0.110889 becomes 0.111.
        Assert.Equal(Q(0.999m), Quantity.One / Quantity.Three * Quantity.Three);
        Assert.Equal(Q(0.111m), Q(0.333m) * Q(0.333m));
        Assert.Equal(Q(0.25m), Quantity.One / 4m);
        Assert.Equal(Q(-3m), Quantity.Two - Quantity.Five);
        Assert.Equal(Q(3.75m), Q(1.5m) + Q(2.25m));

        Assert.Equal(Q(3.75m), new[] { Q(1.5m), Q(2.25m) }.Sum());
        Assert.Equal(Q(6m), new[] { 1, 2, 3 }.Sum(i => Q(i)));
        // An empty sequence sums to Zero rather than throwing.
        Assert.Equal(Quantity.Zero, Array.Empty<Quantity>().Sum());
        Assert.Equal(Quantity.Zero, Array.Empty<int>().Sum(i => Q(i)));
        Assert.Equal(Q(2.5m), Q(-2.5m).Abs());
    }

    [Fact]
    public void Null_operands_and_division_by_zero()
    {
        Quantity none = null;

        // A single null operand returns the other side, or its negation when null is on the left
        // of a minus, even for multiplication. Two nulls, or any null in a division, throw
        // ArgumentNullException. A zero divisor, whether a Quantity or a decimal, throws
        // ArgumentException.
        Assert.Equal(Quantity.Two, none + Quantity.Two);
        Assert.Equal(Quantity.Two, Quantity.Two + none);
        Assert.Equal(Q(-2m), none - Quantity.Two);
        Assert.Equal(Quantity.Two, Quantity.Two - none);
        Assert.Equal(Quantity.Two, none * Quantity.Two);
        Assert.Throws<ArgumentNullException>(() => none + none);
        Assert.Throws<ArgumentNullException>(() => none - none);
        Assert.Throws<ArgumentNullException>(() => Quantity.Two / none);
        Assert.Throws<ArgumentNullException>(() => none / 2m);
        Assert.Throws<ArgumentException>(() => Quantity.Two / Quantity.Zero);
        Assert.Throws<ArgumentException>(() => Quantity.Two / 0m);
    }

    [Fact]
    public void Comparisons_treat_null_as_below_any_quantity()
    {
        Quantity none = null;

        Assert.True(Quantity.One < Quantity.Two);
        Assert.False(Quantity.Two < Quantity.Two);
        Assert.True(Quantity.Two > Quantity.One);
        Assert.True(Quantity.Two <= Quantity.Two);
        Assert.False(Quantity.Three <= Quantity.Two);
        Assert.True(Quantity.Two >= Quantity.Two);
        Assert.False(Quantity.One >= Quantity.Two);

        // Null sorts below any quantity, but comparing two nulls throws.
        Assert.True(none < Quantity.One);
        Assert.False(Quantity.One < none);
        Assert.False(none > Quantity.One);
        Assert.True(Quantity.One > none);
        Assert.True(none <= Quantity.One);
        Assert.False(Quantity.One <= none);
        Assert.Throws<ArgumentNullException>(() => none > none);
        Assert.Throws<ArgumentNullException>(() => none <= none);
    }
}
