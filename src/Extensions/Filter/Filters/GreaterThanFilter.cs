/*
 * Filter rendering a strict greater-than comparison of the column with one parameter, for example
 * (price > @Price_gt_0) for property Price at index 0.
 */
using System;
using Weltetor.Wildcat.Domain.Abstractions.Enums.Filters;

namespace Weltetor.Wildcat.Domain.Abstractions.Extensions.Filter.Filters;

public class GreaterThanFilter<T> : Filter
{
    public T Value { get; set; }

    public GreaterThanFilter() : base(FilterTypes.GT) { }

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
        return $"({columnName} > @{ParameterName(propertyName)})";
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
        throw new NotSupportedException("IgnoreCase is not supported for GreaterThanFilter.");
    }
}
