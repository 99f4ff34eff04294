/*
 * Joins meta filters into one parenthesised condition over a single column; property filters
 * without meta filters are dropped, and null or empty input yields TRUE.
 */
using Weltetor.Wildcat.Domain.Abstractions.Extensions.MetaFilter;
using System.Text;

namespace Weltetor.Wildcat.Domain.Abstractions.QueryBuilders;

public class MetaFilterQueryBuilder
{
    public static string Build(MetaPropertyFilter[] metaPropertyFilters, string columnName)
    {
        metaPropertyFilters = metaPropertyFilters?.Where(mpf => mpf.MetaFilters is { Count: > 0 }).ToArray();
        // Return TRUE to avoid issues with AND() or OR({})
        if (metaPropertyFilters == null || !metaPropertyFilters.Any())
        {
            return "TRUE";
        }

        var results = new StringBuilder();
        var finalMetaPropFilter = metaPropertyFilters.Last();

        foreach (var metaPropertyFilter in metaPropertyFilters)
        {
            var finalMetaFilter = metaPropertyFilter.MetaFilters.Last();
            foreach (var metaFilter in metaPropertyFilter.MetaFilters)
            {
                results.Append(metaFilter.Query(metaPropertyFilter.Property, columnName));
                // A filter's condition type is written after it unless it is the last filter of
                // the last property, so no separator trails; e.g. filters A then B give "(A x B)",
                // where x is A's ConditionType.
                if (metaPropertyFilter != finalMetaPropFilter || metaFilter != finalMetaFilter)
                {
                    results.Append($" {metaFilter.ConditionType} ");
                }
            }
        }

        // Return TRUE to avoid issues with AND() or OR({})
        if (results.Length == 0)
        {
            // Reached only when a single meta filter remains and its Query returns empty text.
            return "TRUE";
        }

        results.Insert(0, "(");
        results.Append(")");
        return results.ToString();
    }
}
