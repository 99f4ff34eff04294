/*
 * Base for filters on properties inside a PostgreSQL JSON column. Create maps a filter type to its
 * subclass and stamps the index and the AND/OR condition on it. Each subclass then stores its
 * value through SetValue and renders SQL through Query. Query builds the property path with
 * AppendJsonProperty and names its parameter with ParameterName, so the value from GetValue must
 * be bound under that same name.
 */
using System.Text;
using Weltetor.Wildcat.Domain.Abstractions.Enums.Filters;

namespace Weltetor.Wildcat.Domain.Abstractions.Extensions.MetaFilter;

public abstract class MetaFilter
{
    /// <summary>
    /// Chooses the jsonb operator applied to the last path segment: -&gt; keeps jsonb, -&gt;&gt;
    /// gives text, and ? tests that the key exists.
    /// </summary>
    protected enum LastOperatorTypes
    {
        JsonB,
        Text,
        Exist
    }

    public abstract bool IsSingleValue { get; }
    public abstract bool UseValue { get; }
    public abstract string Query(string propertyName, string columnName);
    public abstract void SetValue(string value);
    public abstract object? GetValue();

    protected MetaFilter(MetaFilterTypes type)
    {
        Type = type;
    }

    public MetaFilterTypes Type { get; }
    public MetaConditionTypes ConditionType { get; private set; }
    public int Index { get; private set; }

    public static MetaFilter? Create(MetaFilterTypes type, MetaConditionTypes conditionType, int index)
    {
        MetaFilter? result = null;
        switch (type)
        {
            case MetaFilterTypes.HAS:
            case MetaFilterTypes.BW:
            case MetaFilterTypes.EW:
                result = new Filters.ContainsMetaFilter(type);
                break;
            case MetaFilterTypes.LT:
            case MetaFilterTypes.LTE:
            case MetaFilterTypes.GT:
            case MetaFilterTypes.GTE:
                result = new Filters.GreaterOrLesserThanMetaFilter(type);
                break;
            case MetaFilterTypes.IN:
                result = new Filters.InMetaFilter();
                break;
            case MetaFilterTypes.NULL:
                result = new Filters.NullMetaFilter();
                break;
            case MetaFilterTypes.NOTNULL:
                result = new Filters.NotNullMetaFilter();
                break;
        }

        // Types without a subclass, such as AND, give null rather than an exception.
        if (result is null)
        {
            return null;
        }

        result.Index = index;
        result.ConditionType = conditionType;
        return result;
    }

    public string ParameterName(string propertyName)
    {
        // The index keeps names unique when one property has several filters of the same type,
        // e.g. "price" GT at index 0 gives price_gt_0.
        return $"{ParameterSafeName(propertyName)}_{Type.ToString().ToLower()}_{Index}";
    }

    private static string ParameterSafeName(string name)
    {
        var sb = new StringBuilder(name.Length);
        foreach (var c in name)
        {
            if (c is >= 'a' and <= 'z' or >= 'A' and <= 'Z' or >= '0' and <= '9')
            {
                sb.Append(c);
            }
            else
            {
                // Any other character becomes its hex code between underscores, e.g. "a.b" becomes
                // a_2e_b, so that only letters, digits and underscores remain.
                sb.Append($"_{(int)c:x}_");
            }
        }

        return sb.ToString();
    }

    public MetaFilter SetIndex(int index)
    {
        Index = index;
        return this;
    }

    protected virtual void AppendJsonProperty(StringBuilder sb, string propertyName, string columnName, LastOperatorTypes lastOperatorType)
    {
        sb.Append($"{columnName} ");
        // Quotes are doubled so that each segment forms a valid SQL string literal, and dots split
        // the path, e.g. "address.city" with Text gives col -> 'address' ->> 'city'.
        var splitedPropertyName = propertyName.Replace("'", "''").Split(".");
        for (var i = 0; i < splitedPropertyName.Length; i++)
        {
            if (i != splitedPropertyName.Length - 1)
            {
                sb.Append($"-> '{splitedPropertyName[i]}' ");
                continue;
            }

            switch (lastOperatorType)
            {
                case LastOperatorTypes.JsonB:
                    sb.Append($"-> '{splitedPropertyName[i]}'");
                    break;
                case LastOperatorTypes.Text:
                    sb.Append($"->> '{splitedPropertyName[i]}'");
                    break;
                case LastOperatorTypes.Exist:
                    sb.Append($"? '{splitedPropertyName[i]}'");
                    break;
            }
        }
    }
}
