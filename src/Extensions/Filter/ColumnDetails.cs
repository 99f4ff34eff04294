/*
 * Turns filter text into values of a column's CLR type so that a filter can compare them with that
 * column. The abstract base keeps the column's name, type and case flag. The generic subclass sets
 * the type to T and converts through T's TypeDescriptor converter, with special cases for enums,
 * DateTime and sale-source columns. IN and NOTIN text that contains a comma becomes a list of
 * converted items; any other text becomes one value, and text that cannot be converted gives null.
 */
using System.ComponentModel;
using Weltetor.Wildcat.Domain.Abstractions.Constants;
using Weltetor.Wildcat.Domain.Abstractions.Enums.Filters;

namespace Weltetor.Wildcat.Domain.Abstractions.Extensions.Filter;

public class ColumnDetails<T> : ColumnDetails
{
    private readonly Type? _underlyingNullableType;

    public ColumnDetails(string columnName, bool ignoreCase = false) : base(typeof(T), columnName, ignoreCase)
    {
        // Holds X when T is Nullable<X> and is null otherwise, so the enum and DateTime checks
        // also cover nullable columns.
        _underlyingNullableType = Nullable.GetUnderlyingType(typeof(T));
    }

    public override object? ConvertToColumnType(FilterTypes filterType, string data)
    {
        var converter = TypeDescriptor.GetConverter(typeof(T));
        // A single IN item such as "5" has no comma, so it is converted as one value rather than
        // as a list.
        if (filterType is FilterTypes.IN or FilterTypes.NOTIN)
        {
            if (IsDataArray(data))
            {
                return ConvertListData(data);
            }
        }

        return converter.CanConvertFrom(typeof(string)) ? ConvertData(data) : null;
    }

    public override bool IsCorrectType(Type type)
    {
        // Exact match only: int? does not match int.
        return type == typeof(T);
    }

    private static bool IsDataArray(string data)
    {
        return data.Split(',').Length > 1;
    }

    private object? ConvertListData(string data)
    {
        var converter = TypeDescriptor.GetConverter(typeof(T));
        var values = data.Split(',').ToList();
        if (values.Any())
        {
            var result = new List<object>();
            foreach (var val in values)
            {
                if (!converter.CanConvertFrom(typeof(string)))
                {
                    continue;
                }

                // Each item converts as a single value does: enum items, nullable or not, become
                // int, and an item that does not convert is left out.
                var castedValue = ConvertData(val);
                if (castedValue != null) result.Add(castedValue);
            }

            // If no item converts, e.g. "x,y" for an int column, null is returned rather than an
            // empty list.
            if (result.Any())
            {
                return result;
            }
        }

        return null;
    }

    private object? ConvertData(string data)
    {
        var converter = TypeDescriptor.GetConverter(typeof(T));
        try
        {
            // Enums values are comparated as int
            if (typeof(T).IsEnum || (_underlyingNullableType?.IsEnum ?? false))
            {
                return (int) converter.ConvertFrom(data);
            }
            if (typeof(T) == typeof(DateTime) || _underlyingNullableType == typeof(DateTime))
            {
                return DateTime.Parse(data);
            }
            // Known source names, in any case, map to their constant ids; any other text must
            // parse as a Guid.
            if (ColumnName.Contains("SaleSourceId", StringComparison.OrdinalIgnoreCase)
                && (typeof(T) == typeof(Guid) || _underlyingNullableType == typeof(Guid)))
            {
                return data.ToLower() switch
                {
                    "orderapp" => SaleSources.OrderAppId,
                    "orderweb" => SaleSources.OrderWebId,
                    "posclient" => SaleSources.POSClientId,
                    "expressclient" => SaleSources.ExpressClientId,
                    "deliverect" => SaleSources.DeliverectId,
                    _ => Guid.Parse(data)
                };
            }
            return converter.ConvertFrom(data);
        }
        catch (FormatException) { }
        catch (ArgumentException) { }
        // Format and argument exceptions end up here, e.g. "abc" for a DateTime column, so the
        // caller gets null instead of an exception.
        return null;
    }
}

public abstract class ColumnDetails
{
    public abstract object? ConvertToColumnType(FilterTypes filterType, string data);
    public abstract bool IsCorrectType(Type type);
    public ColumnDetails(Type type, string columnName, bool ignoreCase)
    {
        Type = type;
        ColumnName = columnName;
        IgnoreCase = ignoreCase;
    }

    public string ColumnName { get; set; }
    public Type Type { get; set; }
    public bool IgnoreCase { get; set; }
}
