using Weltetor.Wildcat.Domain.Abstractions.Extensions.Filter;
using System.Text;

namespace Weltetor.Wildcat.Domain.Abstractions.QueryBuilders;

public class FilterQueryBuilder
{
    /// <summary>
    /// Joins every filter into one parenthesised WHERE fragment, or returns TRUE when nothing
    /// applies.
    /// </summary>
    public static string Build(PropertyFilter[] propertyFilters, 
        Dictionary<string, ColumnDetails> columns)
    {
        // Property filters with a null or empty Filters list are dropped here so they cannot
        // produce a dangling condition.
        propertyFilters = propertyFilters?
            .Where(pf => pf.Filters is { Count: > 0 })
            .ToArray();

        // Return TRUE to avoid issues with AND() or OR({})
        if (propertyFilters == null || !propertyFilters.Any())
        {
            return "TRUE";
        }

        var results = new StringBuilder();
        var finalPropFilter = propertyFilters.Last();
        var trailingLength = 0;

        foreach (var propertyFilter in propertyFilters)
        {
            var finalFilter = propertyFilter.Filters.Last();
            foreach (var filter in propertyFilter.Filters)
            {
                // Throws KeyNotFoundException when the property has no lower-cased entry in
                // columns.
                var column = columns[propertyFilter.Property.ToLower()];
                // A filter that uses a value is skipped if its value type does not fit the column;
                // an int (or int?) is accepted for an enum column.
                if (!filter.UseValue || 
                    ((Nullable.GetUnderlyingType(column.Type) ?? column.Type).IsEnum && (filter.GetValueType() == typeof(int) || filter.GetValueType() == typeof(int?))) ||
                    (column.IsCorrectType(filter.GetValueType())))
                {
                    results.Append(filter.Query(propertyFilter.Property, 
                        columns[propertyFilter.Property.ToLower()].ColumnName));
                    trailingLength = 0;
                    // The condition type goes after every filter but the last one overall; one left
                    // behind by a skipped last filter is cut off after the loop.
                    if (propertyFilter != finalPropFilter || filter != finalFilter)
                    {
                        var condition = $" {filter.ConditionType} ";
                        results.Append(condition);
                        trailingLength = condition.Length;
                    }
                }
            }
        }

        results.Length -= trailingLength;

        // Return TRUE to avoid issues with AND() or OR({})
        if (results.Length == 0)
        {
            return "TRUE";
        }

        // Parentheses keep the grouped conditions together when the caller combines them with
        // other clauses.
        results.Insert(0, "(");
        results.Append(")");
        return results.ToString();
    }
}
