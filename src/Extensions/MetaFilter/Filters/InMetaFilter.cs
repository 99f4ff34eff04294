/*
 * Builds a PostgreSQL condition that matches a JSON property against a set of string values. A row
 * matches when the property's text equals any of the values, or when the property, read as jsonb,
 * holds any of them as a top-level key or array string. An empty set matches every row. SetValue
 * adds one value at a time and skips duplicates.
 */
using System.Text;
using Weltetor.Wildcat.Domain.Abstractions.Enums.Filters;

namespace Weltetor.Wildcat.Domain.Abstractions.Extensions.MetaFilter.Filters;

public class InMetaFilter : MetaFilter
{
    public InMetaFilter() : base(MetaFilterTypes.IN)
    {
        Values = new List<string>();
    }
    
    public List<string> Values { get; set; }
    public override bool IsSingleValue => false;
    public override bool UseValue => true;
    public override object GetValue()
    {
        return Values;
    }

    public override string Query(string propertyName, string columnName)
    {
        var query = new StringBuilder();
        query.Append("(");
        
        // Construct the base query
        query.Append($"CARDINALITY(@{ParameterName(propertyName)}) = 0 OR ");
        
        AddTextCompare(query, propertyName, columnName);
        query.Append("OR ");
        AddJsonExistCompare(query, propertyName, columnName);
        
        query.Append(")");
        return query.ToString();
    }

    public override void SetValue(string value)
    {
        // Duplicates are found by exact, case-sensitive comparison.
        if (Values.Any(i => i == value))
        {
            return;
        }
        Values.Add(value);
    }
    
    private void AddTextCompare(StringBuilder sb, string propertyName, string columnName)
    {
        AppendJsonProperty(sb, propertyName, columnName, LastOperatorTypes.Text);
        sb.Append($" = ANY(@{ParameterName(propertyName)}) ");
    }
    
    private void AddJsonExistCompare(StringBuilder sb, string propertyName, string columnName)
    {
        AppendJsonProperty(sb, propertyName, columnName, LastOperatorTypes.JsonB);
        sb.Append($" ? ANY(@{ParameterName(propertyName)}) ");
    }
}
