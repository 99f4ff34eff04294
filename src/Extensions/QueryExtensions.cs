/*
 * Produces PostgreSQL query fragments: a case-insensitive text search, a PostGIS radius filter,
 * and pass-throughs to the order, filter and meta-filter builders.
 */
using Weltetor.Wildcat.Domain.Abstractions.Extensions.Filter;
using Weltetor.Wildcat.Domain.Abstractions.Extensions.MetaFilter;
using Weltetor.Wildcat.Domain.Abstractions.QueryBuilders;
using System;
using System.Collections.Generic;

namespace Weltetor.Wildcat.Domain.Abstractions.Extensions;

public static class QueryExtensions
{
    public static string ToSearchQuery(this string searchTerm, string propertyName)
    {
        // searchTerm is a parameter name, not text. A null or empty parameter makes the clause
        // true, and % or _ in the value act as wildcards unless escaped with a backslash.
        return $@"(@{searchTerm} = '' IS NOT FALSE OR LOWER({propertyName}::TEXT) LIKE LOWER(@{searchTerm} || '%') ESCAPE '\' OR LOWER({propertyName}::TEXT) LIKE LOWER('%' || @{searchTerm} || '%') ESCAPE '\')";
    }

    public static string ToLocationQuery(this long radius, decimal longitude, decimal latitude)
    {
        // Zero or -1 in either coordinate means no position, and the returned TRUE leaves rows
        // unfiltered.
        if (longitude == -1m || longitude == 0m || latitude == -1m || latitude == 0)
        {
            return " TRUE";
        }

        // Invariant formatting keeps a dot as the decimal separator. ST_DistanceSphere measures in
        // metres, and points are built longitude first.
        return FormattableString.Invariant($@"ST_DistanceSphere(st_makepoint(""Outlet"".""Longitude"",  ""Outlet"".""Latitude""),st_makepoint({longitude}, {latitude})) <= {radius}");
    }

    public static string ToOrderQuery(this string order, Dictionary<string, ColumnDetails> columns, string defaultColumn)
    {
        return OrderQueryBuilder.Build(order, columns, defaultColumn);
    }

    public static string ToFilterQuery(this PropertyFilter[] propertyFilters, Dictionary<string, ColumnDetails> columns)
    {
        return FilterQueryBuilder.Build(propertyFilters, columns);
    }

    public static string ToMetaFilterQuery(this MetaPropertyFilter[] metaPropertyFilters, string columnName)
    {
        return MetaFilterQueryBuilder.Build(metaPropertyFilters, columnName);
    }
}
