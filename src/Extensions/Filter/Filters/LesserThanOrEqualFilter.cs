using System;
using Weltetor.Wildcat.Domain.Abstractions.Enums.Filters;

namespace Weltetor.Wildcat.Domain.Abstractions.Extensions.Filter.Filters;

public class LesserThanOrEqualFilter<T> : Filter
{
    public T Value { get; set; }

    public LesserThanOrEqualFilter() : base(FilterTypes.LTE) { }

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
        return $"({columnName} <= @{ParameterName(propertyName)})";
    }

    public override void SetValue(object value)
    {
        if (typeof(T) == value.GetType() || typeof(T).IsAssignableFrom(value.GetType()))
        {
            Value = (T)value;
        }
    }

    public override void SetIgnoreCase(bool ignoreCase)
    {
        throw new NotSupportedException("IgnoreCase is not supported for LesserThanOrEqualFilter.");
    }
}
