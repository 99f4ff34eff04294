/*
 * Abstract base for one SQL condition on a column. Create picks and instantiates the typed
 * subclass for an operator, each subclass renders a parameterized SQL fragment from Query, and
 * ParameterName builds the matching parameter name from the property, the operator and Index. Type
 * is fixed by the subclass constructor, while Index and ConditionType are set by Create or
 * SetIndex. PropertyFilter.AddFilter calls Create, then SetValue, and for IN and NOTIN also
 * SetIgnoreCase, before the fragment is rendered.
 */
using System;
using Weltetor.Wildcat.Domain.Abstractions.Enums.Filters;
using Weltetor.Wildcat.Domain.Abstractions.Extensions.Filter.Filters;

namespace Weltetor.Wildcat.Domain.Abstractions.Extensions.Filter;

public abstract class Filter
{
    /// <summary>
    /// Operator of this filter, fixed by the subclass constructor and used in ParameterName.
    /// </summary>
    public FilterTypes Type { get; }
    public ConditionTypes ConditionType { get; private set; }
    /// <summary>
    /// Keeps parameter names distinct when the same property has several filters with the same
    /// operator.
    /// </summary>
    public int Index { get; private set; }
    /// <summary>
    /// False for IN and NOTIN, which collect several values in one filter; PropertyFilter reuses an
    /// existing filter only when this is false.
    /// </summary>
    public abstract bool IsSingleValue { get; }
    /// <summary>
    /// False for the NULL and NOTNULL filters, whose Query binds no parameter.
    /// </summary>
    public abstract bool UseValue { get; }

    public abstract string Query(string propertyName, string columnName);

    public abstract void SetValue(object value);
    public abstract void SetIgnoreCase(bool ignoreCase);
    public abstract object GetValue();
    public abstract Type GetValueType();

    protected Filter(FilterTypes type)
    {
        Type = type;
    }

    /// <summary>
    /// Builds the filter for one query-string operator. Enum columns are bound as int, so an enum
    /// column yields for example GreaterThanFilter&lt;int&gt;; NOTIN on a nullable enum column gets
    /// int?, so that it keeps the NULL rows. An operator missing from the switch returns null.
    /// </summary>
    public static Filter Create(FilterTypes type, ConditionTypes conditionType, ColumnDetails column, int index)
    {
        Filter? filter = null;
        // Nullable is unwrapped before the enum check, so for a column of type Status? the check
        // sees Status and valueType becomes int, not int?; non-enum types, nullable ones included,
        // are kept as they are.
        var valueType = (Nullable.GetUnderlyingType(column.Type) ?? column.Type).IsEnum ? typeof(int) : column.Type;
        switch (type)
        {
            case FilterTypes.GT :
                // MakeGenericType closes the open generic over valueType, and Activator calls its
                // public parameterless constructor.
                filter = (Filter)Activator.CreateInstance(typeof(GreaterThanFilter<>).MakeGenericType(valueType));
                break;
            case FilterTypes.GTE :
                filter = (Filter)Activator.CreateInstance(typeof(GreaterThanOrEqualFilter<>).MakeGenericType(valueType));
                break;
            case FilterTypes.HAS:
                filter = (Filter)Activator.CreateInstance(typeof(HasFilter<>).MakeGenericType(valueType));
                break;
            case FilterTypes.BW:
                filter = (Filter)Activator.CreateInstance(typeof(BeginsWithFilter<>).MakeGenericType(valueType));
                break;
            case FilterTypes.EW:
                filter = (Filter)Activator.CreateInstance(typeof(EndsWithFilter<>).MakeGenericType(valueType));
                break;
            case FilterTypes.IN:
                filter = (Filter)Activator.CreateInstance(typeof(InFilter<>).MakeGenericType(valueType));
                break;
            case FilterTypes.NOTIN:
                filter = (Filter)Activator.CreateInstance(typeof(NotInFilter<>).MakeGenericType(
                    Nullable.GetUnderlyingType(column.Type)?.IsEnum == true ? typeof(int?) : valueType));
                break;
            case FilterTypes.LT:
                filter = (Filter)Activator.CreateInstance(typeof(LesserThanFilter<>).MakeGenericType(valueType));
                break;
            case FilterTypes.LTE:
                filter = (Filter)Activator.CreateInstance(typeof(LesserThanOrEqualFilter<>).MakeGenericType(valueType));
                break;
            case FilterTypes.AND:
                filter = (Filter)Activator.CreateInstance(typeof(BitwiseAndFilter<>).MakeGenericType(valueType));
                break;
            case FilterTypes.NULL:
                // NULL and NOTNULL take no value, so they are not generic.
                filter = new NullFilter();
                break;
            case FilterTypes.NOTNULL:
                filter = new NotNullFilter();
                break;
        }

        if (filter == null)
        {
            return null;
        }

        // Index and ConditionType are assigned only after a filter was created, as a new instance
        // does not have them.
        filter.Index = index;
        filter.ConditionType = conditionType;
        return filter;
    }

    public string ParameterName(string propertyName)
    {
        // Example: property Name with type GTE and index 2 gives Name_gte_2; the operator name is
        // lower-cased, the property name is kept as passed.
        return $"{propertyName}_{Type.ToString().ToLower()}_{Index}";
    }

    /// <summary>
    /// Returns this so the call can be chained.
    /// </summary>
    public Filter SetIndex(int index)
    {
        Index = index;
        return this;
    }
}
