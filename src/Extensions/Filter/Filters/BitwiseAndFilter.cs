/*
 * Bit-flag filter matching rows whose column, cast to int, has every bit of the parameter set; for
 * example value 6 matches 7 (7 & 6 = 6) and 14, but not 4 (4 & 6 = 4).
 */
using System;
using Weltetor.Wildcat.Domain.Abstractions.Enums.Filters;

namespace Weltetor.Wildcat.Domain.Abstractions.Extensions.Filter.Filters;

public class BitwiseAndFilter<T> : Filter
{
    public T Value { get; set; }

    public BitwiseAndFilter() : base(FilterTypes.AND) { }

    public override bool IsSingleValue => true;
    public override bool UseValue => true;

    public override object GetValue()
    {
        return Value;
    }

    public override Type GetValueType()
    {
        return typeof(T);
    }

    public override string Query(string propertyName, string columnName)
    {
        return $"cast({columnName} as int) & @{ParameterName(propertyName)} = @{ParameterName(propertyName)}";
    }

    public override void SetValue(object value)
    {
        // A value of another type is ignored and leaves Value unchanged.
        if (typeof(T) == value.GetType() || typeof(T).IsAssignableFrom(value.GetType()))
        {
            Value = (T)value;
        }
    }

    /// <summary>
    /// Throws whatever the argument; PropertyFilter only calls SetIgnoreCase for IN and NOTIN.
    /// </summary>
    public override void SetIgnoreCase(bool ignoreCase)
    {
        throw new NotSupportedException("IgnoreCase is not supported for BitwiseAndFilter.");
    }
}
