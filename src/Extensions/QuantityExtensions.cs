/*
 * Returns a new Quantity holding the absolute value of the original's Value.
 */
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using System;

namespace Weltetor.Wildcat.Domain.Abstractions.Extensions;

public static class QuantityExtensions
{
    public static Quantity Abs(this Quantity quantity)
    {
        return new Quantity(Math.Abs(quantity.Value));
    }
}
