/*
 * Parses the filter strings given for one JSON property into MetaFilter objects. Each string has
 * the form "type:value", optionally with an ":or" marker. The array position becomes the filter's
 * index, which keeps parameter names apart. Single-value types get a new filter for each string,
 * while every IN string feeds its values into the first IN filter.
 */
using Weltetor.Wildcat.Domain.Abstractions.Enums.Filters;

namespace Weltetor.Wildcat.Domain.Abstractions.Extensions.MetaFilter;

public class MetaPropertyFilter
{
    public MetaPropertyFilter(string property)
    {
        Property = property;
        MetaFilters = new List<MetaFilter>();
    }

    public string Property { get; set; }
    public List<MetaFilter> MetaFilters { get; set; }

    public static MetaPropertyFilter Create(string property, string[] values)
    {
        var result = new MetaPropertyFilter(property);
        for (var i = 0; i < values.Length; i++)
        {
            result.AddFilter(values[i], i);
        }
        return result;
    }

    public void AddFilter(string? value, int index)
    {
        if (value is null)
        {
            return;
        }
        
        // Splits at the first colon only, so later colons stay in the value, e.g. "bw:a:b" gives
        // type bw and value "a:b".
        var valueSplit = value.Split(":", 2);
        if (valueSplit.Length == 0)
        {
            return;
        }
        // The type part is matched against the enum names without regard to case; a string whose
        // type is unknown is ignored.
        if (!Enum.TryParse(valueSplit[0], true, out MetaFilterTypes metaFilterType))
        {
            return;
        }
        
        var conditionType = MetaConditionTypes.AND;
        // An ":or" suffix, such as "gt:5:or", joins this filter to the next with OR; otherwise the
        // condition stays AND.
        if (valueSplit.Length > 1 && valueSplit[1].ToLower().Contains(":or"))
        {
            conditionType = MetaConditionTypes.OR;
        }
        
        var metaFilter = MetaFilters.FirstOrDefault(ft => ft.Type == metaFilterType);
        // A later IN string reuses the existing IN filter, so it keeps that filter's index and
        // condition type and only adds values.
        if (metaFilter is null || metaFilter.IsSingleValue)
        {
            metaFilter = MetaFilter.Create(metaFilterType, conditionType, index);
            if (metaFilter != null)
            {
                MetaFilters.Add(metaFilter);
            }
        }

        if (metaFilter is null)
        {
            return;
        }

        string? filterValue = null;
        if (valueSplit.Length > 1)
        {
            // Removes ":or" and ":and", in any case, anywhere in the value, including inside the
            // user's text.
            filterValue = valueSplit[1].Replace(":or", string.Empty, StringComparison.OrdinalIgnoreCase).Replace(":and", string.Empty, StringComparison.OrdinalIgnoreCase);
        }

        switch (metaFilterType)
        {
            case MetaFilterTypes.HAS:
            case MetaFilterTypes.LT:
            case MetaFilterTypes.LTE:
            case MetaFilterTypes.GT:
            case MetaFilterTypes.GTE:
            case MetaFilterTypes.AND:
            case MetaFilterTypes.BW:
            case MetaFilterTypes.EW:
                metaFilter.SetValue(filterValue);
                break;
            case MetaFilterTypes.IN:
                if (filterValue is null)
                {
                    break;
                }
                // IN values are comma-separated, e.g. "in:a,b,a" adds a and b once each, since
                // SetValue skips duplicates.
                var splitedFilterValue = filterValue.Split(",");
                foreach (var val in splitedFilterValue)
                {
                    metaFilter.SetValue(val);
                }
                break;
        }
    }
}
