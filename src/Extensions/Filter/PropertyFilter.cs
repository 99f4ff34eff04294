/*
 * Parses the raw filter strings for one property into Filter objects. Each string has the form
 * operator:value, with an optional :or or :and suffix. Create passes every string with its array
 * position as index to AddFilter, which builds a new filter or reuses one, converts the text
 * through the column, and stores the filter in Filters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Weltetor.Wildcat.Domain.Abstractions.Enums.Filters;

namespace Weltetor.Wildcat.Domain.Abstractions.Extensions.Filter;

public class PropertyFilter
{
    public PropertyFilter(string property)
    {
        Property = property;
        Filters = new List<Filter>();
    }

    public string Property { get; set; }
    public List<Filter> Filters { get; set; }

    public static PropertyFilter Create(string property, string[] values, ColumnDetails column)
    {
        var f = new PropertyFilter(property);

        // The array position becomes the filter Index, so parameter names stay distinct among
        // filters with the same operator.
        for (int i = 0; i < values.Length; i++)
        {
            f.AddFilter(values[i], column, i);
        }

        return f;
    }

    public void AddFilter(string value, ColumnDetails column, int index)
    {
        // Null entries are skipped silently.
        if (value == null)
        {
            return;
        }

        // Splits at the first colon only, so "gt:10:or" gives "gt" and "10:or", and any further
        // colons stay in the value.
        var spValues = value.Split(":", 2, StringSplitOptions.None);
        if (spValues.Length == 0)
        {
            return;
        }

        // Unknown operators are dropped; the parse ignores case, so "Gt" and "GT" both work.
        if (!Enum.TryParse<FilterTypes>(spValues[0], true, out var type))
        {
            return;
        }

        var conditionType = ConditionTypes.AND;
        // The match ignores case, and so does the stripping of the suffix further down.
        if (spValues.Length > 1 && spValues[1].ToLower().Contains(":or"))
        {
            conditionType = ConditionTypes.OR;
        }

        var newFilter = false;
        // Only the first filter with this operator is considered: IN and NOTIN reuse it so later
        // values join its list and keep its Index and ConditionType, while single-value operators
        // always get a new filter.
        var filter = Filters.FirstOrDefault(ft => ft.Type == type);
        if (filter == null || filter.IsSingleValue)
        {
            filter = Filter.Create(type, conditionType, column, index);
            newFilter = true;
        }

        switch (type)
        {
            case FilterTypes.GT:
            case FilterTypes.GTE:
            case FilterTypes.HAS:
            case FilterTypes.BW:
            case FilterTypes.EW:
            case FilterTypes.IN:
            case FilterTypes.NOTIN:
            case FilterTypes.LT:
            case FilterTypes.LTE:
            case FilterTypes.AND:
                {
                    var stringValue = string.Empty;
                    if (spValues.Length > 1)
                    {
                        // Example: "abc:OR" becomes "abc"; the suffixes are removed wherever they
                        // appear in the text.
                        stringValue = spValues[1].Replace(":or", string.Empty, StringComparison.OrdinalIgnoreCase).Replace(":and", string.Empty, StringComparison.OrdinalIgnoreCase);
                    }

                    // The column converts the text; a null result returns before the filter is
                    // stored, so a new filter is discarded.
                    var columnValue = column.ConvertToColumnType(type, stringValue);
                    if (columnValue == null)
                    {
                        return;
                    }
                    filter.SetValue(columnValue);
                    break;
                }
        }

        // Runs on every call, so a reused filter also takes the column's IgnoreCase setting.
        if (type == FilterTypes.IN || type == FilterTypes.NOTIN)
        {
            filter.SetIgnoreCase(column.IgnoreCase);
        }

        // A reused filter is already in Filters and is not added again.
        if(newFilter)
            Filters.Add(filter);
    }
}
