/*
 * Builds a PostgreSQL condition that is true when a JSON property is present but set to null; it
 * takes no value and binds no parameter.
 */
using System.Text;
using Weltetor.Wildcat.Domain.Abstractions.Enums.Filters;

namespace Weltetor.Wildcat.Domain.Abstractions.Extensions.MetaFilter.Filters;

public class NullMetaFilter : MetaFilter
{
    public NullMetaFilter() : base(MetaFilterTypes.NULL)
    {
    }
    public override bool IsSingleValue => true;
    
    public override bool UseValue => false;
    public override object? GetValue()
    {
        return null;
    }

    public override string Query(string propertyName, string columnName)
    {
        var sb = new StringBuilder();
        sb.Append("(");
        // The key test keeps out rows where the property is missing, since ->> would return NULL
        // for those rows too.
        AppendJsonProperty(sb, propertyName, columnName, LastOperatorTypes.Exist);
        sb.Append(" AND ");
        AppendJsonProperty(sb, propertyName, columnName, LastOperatorTypes.Text);
        sb.Append(" IS NULL");
        sb.Append(")");
        return sb.ToString();
    }

    public override void SetValue(string value)
    {
        // null doesn't have value
    }
}
