/*
 * Multi-value filter that collects values into a list, binds the list as one array parameter and
 * matches the column against any element, optionally ignoring case for strings; an empty list
 * matches every row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Weltetor.Wildcat.Domain.Abstractions.Enums.Filters;

namespace Weltetor.Wildcat.Domain.Abstractions.Extensions.Filter.Filters;

public class InFilter<T> : Filter
{
    /// <summary>
    /// Grows with each SetValue call, since PropertyFilter keeps feeding values into the same IN
    /// filter.
    /// </summary>
    public List<T> Values { get; set; }

    public InFilter() : base(FilterTypes.IN)
    {
        Values = new List<T>();
    }

    /// <summary>
    /// Set through SetIgnoreCase, which rejects true unless T is string.
    /// </summary>
    public bool IgnoreCase { get; set; }
    public override bool IsSingleValue => false;
    public override bool UseValue => true;

    public override object GetValue()
    {
        return Values;
    }

    public override Type GetValueType()
    {
        return typeof(T);
    }

    public override string Query(string propertyName, string columnName)
    {
        if (IgnoreCase)
        {
            // Unnest lower-cases each array element so both sides of the comparison ignore case.
            return $"((CARDINALITY(@{ParameterName(propertyName)}) = 0) OR LOWER({columnName}) = ANY (SELECT LOWER(val) FROM unnest(@{ParameterName(propertyName)}) AS val))";
        }

        // CARDINALITY of zero makes the whole condition true, so an empty list turns the filter
        // off.
        return $"((CARDINALITY(@{ParameterName(propertyName)}) = 0) OR {columnName} = ANY(@{ParameterName(propertyName)}))";
    }

    public override void SetValue(object value)
    {
        // A single T is appended; a List<object> has each element cast to T and appended, so an
        // element of another type throws InvalidCastException; any other value is ignored.
        if (typeof(T) == value.GetType() || typeof(T).IsAssignableFrom(value.GetType()))
        {
            Values.Add((T)value);
        }
        else if (typeof(List<object>) == value.GetType())
        {
            var list = value as IList;
            if (list != null)
            {
                foreach (var l in list)
                {
                    Values.Add((T)l);
                }
            }
        }
    }

    public override void SetIgnoreCase(bool ignoreCase)
    {
        // Turning case-insensitivity off is allowed for any T.
        if (ignoreCase && typeof(T) != typeof(string))
        {
            throw new NotSupportedException("IgnoreCase is only supported for string types.");
        }
        IgnoreCase = ignoreCase;
    }
}
