/*
 * Adds up Quantity values with the type's + operator, either directly or through a selector.
 */
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Weltetor.Wildcat.Domain.Abstractions.Extensions;

public static class SumExtensions
{
    public static Quantity Sum(this IEnumerable<Quantity> source)
    {
        // Aggregate without a seed throws on an empty sequence, so empty input returns
        // Quantity.Zero first.
        if (!source.Any())
            return Quantity.Zero;

        return source.Aggregate((x, y) => x + y);
    }

    public static Quantity Sum<T>(this IEnumerable<T> source, Func<T, Quantity> selector)
    {
        if (!source.Any())
            return Quantity.Zero;

        return source.Select(selector).Aggregate((x, y) => x + y);
    }
}
