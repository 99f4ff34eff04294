/*
 * Contains filter: for string values it renders a case-insensitive LIKE that finds the value
 * anywhere in the column, and for other value types it falls back to plain equality with the
 * parameter.
 */
using System;
using System.Text;
using Weltetor.Wildcat.Domain.Abstractions.Enums.Filters;

namespace Weltetor.Wildcat.Domain.Abstractions.Extensions.Filter.Filters;

public class HasFilter<T> : Filter
{
    public T Value { get; set; }

    public HasFilter() : base(FilterTypes.HAS) { }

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
        // IsAssignableFrom(typeof(string)) holds for T of string or object, so only those get the
        // LIKE form.
        if (GetValueType().IsAssignableFrom(typeof(string)))
        {
            var sb = new StringBuilder();
            // An empty parameter makes the first branch true and matches every row; otherwise a
            // row matches when its lower-cased column holds the lower-cased value at the start or
            // anywhere within, with backslash as the escape character.
            sb.AppendLine("(")
                .AppendLine($"    @{ParameterName(propertyName)} = '' IS TRUE OR ")
                .AppendLine($"    LOWER({columnName}) LIKE LOWER(@{ParameterName(propertyName)} || '%') ESCAPE '\\' OR ")
                .AppendLine($"    LOWER({columnName}) LIKE LOWER('%' || @{ParameterName(propertyName)} || '%') ESCAPE '\\'")
                .Append(")");
            return sb.ToString();
        }

        return columnName + " = @" + ParameterName(propertyName);
    }

    public override void SetValue(object value)
    {
        // A value of another type is ignored and leaves Value unchanged.
        if (typeof(T) == value.GetType() || typeof(T).IsAssignableFrom(value.GetType()))
        {
            Value = (T)value;
        }
    }

    public override void SetIgnoreCase(bool ignoreCase)
    {
        // Not applicable for HasFilter
    }
}
