/*
 * Negated multi-value filter: it collects values into a list bound as one array parameter and
 * keeps rows whose column equals none of them, optionally ignoring case for strings. When T can
 * hold null, NULL column values are also kept. An empty list matches every row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Weltetor.Wildcat.Domain.Abstractions.Enums.Filters;

namespace Weltetor.Wildcat.Domain.Abstractions.Extensions.Filter.Filters;

public class NotInFilter<T> : Filter
{
    /// <summary>
    /// Decides whether Query adds an explicit IS NULL branch.
    /// </summary>
    private readonly bool _isNullableType;

    public List<T> Values { get; set; }

    public NotInFilter() : base(FilterTypes.NOTIN)
    {
        Values = new List<T>();
        // Reference types such as string and Nullable<T> value types can hold NULL.
        _isNullableType = typeof(T).IsNullable();
    }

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
        // NULL rows need the explicit IS NULL branch because NOT (NULL = ANY(...)) is NULL, which
        // a WHERE clause treats as false and would drop them.
        if (IgnoreCase && _isNullableType)
        {
            return $"((CARDINALITY(@{ParameterName(propertyName)}) = 0) OR {columnName} IS NULL OR NOT (LOWER({columnName}) = ANY(SELECT LOWER(val) FROM unnest(@{ParameterName(propertyName)}) AS val)))";
        }
        // Case-insensitive form without the IS NULL branch.
        if (IgnoreCase)
        {
            return $"((CARDINALITY(@{ParameterName(propertyName)}) = 0) OR NOT (LOWER({columnName}) = ANY(SELECT LOWER(val) FROM unnest(@{ParameterName(propertyName)}) AS val)))";
        }
        // Case-sensitive form that still keeps NULL rows.
        if(_isNullableType)
        {
            return $"((CARDINALITY(@{ParameterName(propertyName)}) = 0) OR {columnName} IS NULL OR NOT ({columnName} = ANY(@{ParameterName(propertyName)})))";
        }

        // T cannot hold null, so no IS NULL branch is added.
        return $"((CARDINALITY(@{ParameterName(propertyName)}) = 0) OR NOT ({columnName} = ANY(@{ParameterName(propertyName)})))";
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
            throw new NotSupportedException("IgnoreCase is not supported for NotInFilter with non-string types.");
        }
        IgnoreCase = ignoreCase;
    }
}
