/*
 * Builds a PostgreSQL condition that matches a JSON property's text against a value without regard
 * to case, as a prefix (BW), a suffix (EW) or a substring (HAS). The value is bound as a named
 * parameter and is not written into the SQL. An empty value makes the condition true for every
 * row.
 */
using System.Text;
using Weltetor.Wildcat.Domain.Abstractions.Enums.Filters;

namespace Weltetor.Wildcat.Domain.Abstractions.Extensions.MetaFilter.Filters;

public class ContainsMetaFilter : MetaFilter
{
    public ContainsMetaFilter(MetaFilterTypes type) : base(type)
    {
        // Only these three types have a pattern in GetFilterPattern, so any other type is rejected
        // at construction.
        if (type != MetaFilterTypes.BW
            && type != MetaFilterTypes.EW
            && type != MetaFilterTypes.HAS)
        {
            throw new ArgumentException($"Contains meta filter can only be used with following filter types: {MetaFilterTypes.BW}, {MetaFilterTypes.EW}, {MetaFilterTypes.HAS}");
        }
    }
    
    public string? Value { get; set; }
    public override bool IsSingleValue => true;
    public override bool UseValue => true;
    public override object? GetValue()
    {
        return Value;
    }

    public override string Query(string propertyName, string columnName)
    {
        var sb = new StringBuilder();
        sb.Append("(");
        // Short-circuits to true when the bound value is empty, so an empty filter does not
        // restrict the results.
        sb.Append($"@{ParameterName(propertyName)} = '' IS TRUE OR ");
        sb.Append("LOWER(");
        AppendJsonProperty(sb, propertyName, columnName, LastOperatorTypes.Text);
        sb.Append(") ");
        // For HAS on property "name" at index 0 this yields LIKE LOWER('%' || @name_has_0 || '%').
        sb.Append($"LIKE LOWER({GetFilterPattern(propertyName)})");
        sb.Append(")");
        return sb.ToString();
    }

    public override void SetValue(string value)
    {
        Value = value;
    }

    private string GetFilterPattern(string propertyName)
    {
        switch (Type)
        {
            // BW puts the wildcard after the value and EW before it, so BW matches text starting
            // with the value and EW text ending with it.
            case MetaFilterTypes.BW:
                return $"@{ParameterName(propertyName)} || '%'";
            case MetaFilterTypes.EW:
                return $"'%' || @{ParameterName(propertyName)}";
            case MetaFilterTypes.HAS:
                return $"'%' || @{ParameterName(propertyName)} || '%'";
        }
        throw new NotSupportedException($"Filter type {Type} is not supported.");
    }
}
