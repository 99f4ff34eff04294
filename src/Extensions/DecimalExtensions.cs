/*
 * Small decimal helpers for sign, range and rounding checks.
 */
using System;

namespace Weltetor.Wildcat.Domain.Abstractions.Extensions;

public static class DecimalExtensions
{
    public static bool IsPositive(this decimal value) => value > 0;

    public static bool IsNegative(this decimal value) => value < 0;

    /// <summary>
    /// Rounds before taking the absolute value. With the default banker's rounding, -2.5 at zero
    /// places gives -2, then 2.
    /// </summary>
    public static decimal AbsRound(this decimal value, int decimals, MidpointRounding midpointRounding = MidpointRounding.ToEven)
        => Math.Abs(Math.Round(value, decimals: decimals, mode: midpointRounding));

    /// <summary>
    /// Decimal equality ignores trailing zeros, so 1.20 at one place gives false. 1.235 at two
    /// places rounds to 1.24 and gives true.
    /// </summary>
    public static bool HasMoreDecimalPlaces(this decimal value, int numberOfDecimalPlaces)
        => decimal.Round(value, numberOfDecimalPlaces) != value;

    public static bool IsBetweenOrEqual(this decimal value, decimal startValue, decimal endValue)
        => value >= startValue && value <= endValue;
}
