/*
 * Builds a PostgreSQL condition that is true when a JSON property exists and holds a non-null
 * value; it takes no value and binds no parameter.
 */
using System.Text;
using Weltetor.Wildcat.Domain.Abstractions.Enums.Filters;

namespace Weltetor.Wildcat.Domain.Abstractions.Extensions.MetaFilter.Filters;

public class NotNullMetaFilter : MetaFilter
{
    public NotNullMetaFilter() : base(MetaFilterTypes.NOTNULL)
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
        AppendJsonProperty(sb, propertyName, columnName, LastOperatorTypes.Exist);
        sb.Append(" AND ");
        AppendJsonProperty(sb, propertyName, columnName, LastOperatorTypes.Text);
        // ->> yields SQL NULL both for a JSON null and for a missing key, so this test rejects
        // both.
        sb.Append(" IS NOT NULL");
        sb.Append(")");
        return sb.ToString();
    }

    public override void SetValue(string value)
    {
        // null doesn't have value
    }
}
