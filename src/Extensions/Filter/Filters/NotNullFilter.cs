/*
 * Parameterless filter rendering "column IS NOT NULL"; it has no value or value type, and both
 * SetValue and SetIgnoreCase do nothing.
 */
using System;
using Weltetor.Wildcat.Domain.Abstractions.Enums.Filters;

namespace Weltetor.Wildcat.Domain.Abstractions.Extensions.Filter.Filters;

public class NotNullFilter : Filter
{
    public NotNullFilter() : base(FilterTypes.NOTNULL) { }

    public override bool IsSingleValue => true;
    /// <summary>
    /// False because Query binds no parameter.
    /// </summary>
    public override bool UseValue => false;

    public override object? GetValue()
    {
        return null;
    }

    public override Type? GetValueType()
    {
        return null;
    }

    public override string Query(string propertyName, string columnName)
    {
        return columnName + " IS NOT NULL";
    }

    public override void SetValue(object value)
    {
    }

    public override void SetIgnoreCase(bool ignoreCase)
    {
    }
}
