/*
 * Builds a PostgreSQL less-than or greater-than condition on a JSON property. When the stored JSON
 * value is a number and the filter value parses as a number, both sides are cast to numeric.
 * Otherwise the property's text is compared with the value as strings. SetValue must run before
 * Query, because whether the value parses is written into the SQL as a TRUE or FALSE literal.
 */
using System.Globalization;
using System.Text;
using Weltetor.Wildcat.Domain.Abstractions.Enums.Filters;

namespace Weltetor.Wildcat.Domain.Abstractions.Extensions.MetaFilter.Filters;

public class GreaterOrLesserThanMetaFilter : MetaFilter
{
    public GreaterOrLesserThanMetaFilter(MetaFilterTypes type) : base(type)
    {
        if (type != MetaFilterTypes.LT
            && type != MetaFilterTypes.LTE
            && type != MetaFilterTypes.GT
            && type != MetaFilterTypes.GTE)
        {
            throw new ArgumentException($"Greater or lesser than meta filter can only be used with following filter types: {MetaFilterTypes.LT}, {MetaFilterTypes.LTE}, {MetaFilterTypes.GT}, {MetaFilterTypes.GTE}");
        }
    }
    
    public string? Value { get; set; }
    public override bool IsSingleValue => true;
    public override bool UseValue => true;
    public override object GetValue()
    {
        return Value;
    }

    /// <summary>
    /// Set only by SetValue; while it is false, the numeric branch can never be chosen.
    /// </summary>
    private bool _canBeCastedToNumber = false;

    public override string Query(string propertyName, string columnName)
    {
        var query = new StringBuilder();
        // Construct the base query
        query.Append("(");
        query.Append("CASE WHEN jsonb_typeof(");
        AppendJsonProperty(query, propertyName, columnName, LastOperatorTypes.JsonB);
        // With value "10" and a stored 9, GT takes the numeric branch and tests 9 > 10. With value
        // "abc", the text branch is used for every row.
        query.Append($") = 'number' AND {(_canBeCastedToNumber ? $"TRUE" : "FALSE")} THEN ");
        // If json type is number and we can cast value to number, build number query
        AddNumberCase(query, propertyName, columnName);
        query.Append(" ELSE ");
        // Otherwise try text comparation
        AddTextCase(query, propertyName, columnName);
        query.Append(" END");
        query.Append(")");
        return query.ToString();
    }

    public override void SetValue(string value)
    {
        Value = value;
        // Parsed with the invariant culture and without thousands separators, matching how
        // PostgreSQL reads numeric text, e.g. "1.5".
        _canBeCastedToNumber = double.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out _);
    }

    private void AddNumberCase(StringBuilder sb, string propertyName, string columnName)
    {
        sb.Append("CAST(");
        AppendJsonProperty(sb, propertyName, columnName, LastOperatorTypes.Text);
        sb.Append(" AS numeric)");
        // The parameter is cast in SQL as well, so it stays bound as a string.
        sb.Append($" {GetFilterOperator()} CAST(@{ParameterName(propertyName)} AS numeric)");
    }

    private void AddTextCase(StringBuilder sb, string propertyName, string columnName)
    {
        AppendJsonProperty(sb, propertyName, columnName, LastOperatorTypes.Text);
        // Text comparison orders by string collation, so "9" counts as greater than "10".
        sb.Append($" {GetFilterOperator()} @{ParameterName(propertyName)}");
    }
    
    private string GetFilterOperator()
    {
        switch (Type)
        {
            case MetaFilterTypes.LT:
                return "<";
            case MetaFilterTypes.LTE:
                return "<=";
            case MetaFilterTypes.GT:
                return ">";
            case MetaFilterTypes.GTE:
                return ">=";
        }
        throw new NotSupportedException($"Filter type {Type} is not supported.");
    }
}
