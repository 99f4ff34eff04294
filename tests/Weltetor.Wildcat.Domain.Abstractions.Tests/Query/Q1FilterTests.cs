/*
 * Tests PropertyFilter.Create and ToFilterQuery. They turn entries of the form
 * "operator:value[:or]" into SQL conditions over the column expressions held in ColumnDetails.
 * Each kept entry binds a parameter named property_operator_index. The index is the entry's
 * position in the input, so a dropped entry still uses up its number. Conditions of one property
 * join with AND unless an entry ends in ":or". Properties join with AND. Unknown operators and
 * values that do not parse for the column type are dropped, and no conditions at all gives TRUE.
 */
using Weltetor.Wildcat.Domain.Abstractions.Constants;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.Extensions;
using Weltetor.Wildcat.Domain.Abstractions.Extensions.Filter;

namespace Weltetor.Wildcat.Domain.Abstractions.Tests.Query;

public class Q1FilterTests
{
    /// <summary>
    /// Maps property names to column expressions and value types. ignoreCase on code makes in and
    /// notin compare lowered text. The nullable int column makes notin keep NULL rows.
    /// </summary>
    private static readonly Dictionary<string, ColumnDetails> Columns = new()
    {
        ["name"] = new ColumnDetails<string>("n"),
        ["code"] = new ColumnDetails<string>("c", ignoreCase: true),
        ["qty"] = new ColumnDetails<int>("q"),
        ["opt"] = new ColumnDetails<int?>("o"),
        ["price"] = new ColumnDetails<decimal>("p"),
        ["status"] = new ColumnDetails<PreOrderStatuses>("s"),
        ["source"] = new ColumnDetails<Guid>("SaleSourceId"),
    };

    /// <summary>
    /// Each filter gets the details of its own property, so values are parsed as that column's
    /// type.
    /// </summary>
    private static PropertyFilter Make(string property, params string[] values) =>
        PropertyFilter.Create(property, values, Columns[property]);

    [Fact]
    public void Filters_join_into_sql_with_named_parameters()
    {
        // "zz:1" is an unknown operator and is dropped, but it still takes index 1, so the has
        // entry binds @name_has_2. The ":or" suffix joins gt to the next kept condition with OR.
        var name = Make("name", "gt:5:or", "zz:1", "has:abc");
        // "lte:x" is not a decimal and is dropped. The second in entry merges into the first,
        // giving one @price_in_0 list of 1, 2 and 3.
        var price = Make("price", "in:1,2", "lte:x", "in:3");

        var sql = new[] { name, price }.ToFilterQuery(Columns).ReplaceLineEndings("\n");

        Assert.Equal("((n > @name_gt_0) OR (\n    @name_has_2 = '' IS TRUE OR \n"
            + "    LOWER(n) LIKE LOWER(@name_has_2 || '%') ESCAPE '\\' OR \n"
            + "    LOWER(n) LIKE LOWER('%' || @name_has_2 || '%') ESCAPE '\\'\n)"
            + " AND ((CARDINALITY(@price_in_0) = 0) OR p = ANY(@price_in_0)))", sql);
        // GetValue returns the string with the operator and the ":or" suffix stripped.
        Assert.Equal(new object[] { "5", "abc" }, name.Filters.Select(f => f.GetValue()));
        Assert.Equal(new[] { 1m, 2m, 3m }, (List<decimal>)price.Filters.Single().GetValue());
    }

    /// <summary>
    /// Each case shows one operator. and becomes a bitwise mask test. has on an int column is plain
    /// equality. null works with or without a colon. gt:x on an int column leaves no condition, so
    /// the result is TRUE. An upper-case OR on the last condition changes nothing. notin on a
    /// nullable column adds an IS NULL branch.
    /// </summary>
    [Theory]
    [InlineData("qty", "lt:3", "((q < @qty_lt_0))")]
    [InlineData("qty", "lte:3", "((q <= @qty_lte_0))")]
    [InlineData("qty", "gte:3", "((q >= @qty_gte_0))")]
    [InlineData("qty", "and:6", "(cast(q as int) & @qty_and_0 = @qty_and_0)")]
    [InlineData("qty", "has:3", "(q = @qty_has_0)")]
    [InlineData("qty", "null:", "(q IS NULL)")]
    [InlineData("qty", "notnull", "(q IS NOT NULL)")]
    [InlineData("qty", "gt:x", "TRUE")]
    [InlineData("price", "gt:5:OR", "((p > @price_gt_0))")]
    [InlineData("qty", "notin:1,2", "(((CARDINALITY(@qty_notin_0) = 0) OR NOT (q = ANY(@qty_notin_0))))")]
    [InlineData("opt", "notin:1,2", "(((CARDINALITY(@opt_notin_0) = 0) OR o IS NULL OR NOT (o = ANY(@opt_notin_0))))")]
    [InlineData("code", "in:A,b", "(((CARDINALITY(@code_in_0) = 0) OR LOWER(c) = ANY (SELECT LOWER(val) FROM unnest(@code_in_0) AS val)))")]
    [InlineData("name", "bw:x", "((\n    @name_bw_0 = '' IS TRUE OR \n    LOWER(n) LIKE LOWER(@name_bw_0 || '%') ESCAPE '\\'\n))")]
    [InlineData("name", "ew:x", "((\n    @name_ew_0 = '' IS TRUE OR \n    LOWER(n) LIKE LOWER('%' || @name_ew_0) ESCAPE '\\'\n))")]
    public void Each_operator_gives_its_condition(string property, string entry, string expected)
    {
        Assert.Equal(expected, new[] { Make(property, entry) }.ToFilterQuery(Columns).ReplaceLineEndings("\n"));
    }

    [Fact]
    public void Enum_and_sale_source_columns_bind_converted_values()
    {
        // Enum values parse from names or numbers: Created binds as 1, Activated as 3, and "2"
        // stays 2.
        var status = Make("status", "gt:Created", "in:Activated,2");
        // A sale-source name binds as its Guid from SaleSources.
        var source = Make("source", "in:OrderApp");

        Assert.Equal("((s > @status_gt_0) AND ((CARDINALITY(@status_in_1) = 0) OR s = ANY(@status_in_1))"
            + " AND ((CARDINALITY(@source_in_0) = 0) OR SaleSourceId = ANY(@source_in_0)))",
            new[] { status, source }.ToFilterQuery(Columns));
        Assert.Equal(1, status.Filters[0].GetValue());
        Assert.Equal(new[] { 3, 2 }, (List<int>)status.Filters[1].GetValue());
        Assert.Equal(new[] { SaleSources.OrderAppId }, (List<Guid>)source.Filters[0].GetValue());
    }

    [Fact]
    public void Nullable_enum_column_binds_int_values()
    {
        // A nullable enum column binds plain int values for gt and in, but nullable ints for
        // notin.
        var columns = new Dictionary<string, ColumnDetails> { ["status"] = new ColumnDetails<PreOrderStatuses?>("s") };
        // The two in entries merge into one list, in input order: 3, 4, 5.
        var status = PropertyFilter.Create("status", new[] { "gt:Created", "in:Activated", "in:Started,Waiting" }, columns["status"]);

        Assert.Equal("((s > @status_gt_0) AND ((CARDINALITY(@status_in_1) = 0) OR s = ANY(@status_in_1)))",
            new[] { status }.ToFilterQuery(columns));
        Assert.Equal(1, status.Filters[0].GetValue());
        Assert.Equal(new[] { 3, 4, 5 }, (List<int>)status.Filters[1].GetValue());

        var notIn = PropertyFilter.Create("status", new[] { "notin:Created" }, columns["status"]);
        Assert.Equal("(((CARDINALITY(@status_notin_0) = 0) OR s IS NULL OR NOT (s = ANY(@status_notin_0))))",
            new[] { notIn }.ToFilterQuery(columns));
        Assert.Equal(new int?[] { 1 }, (List<int?>)notIn.Filters[0].GetValue());
    }

    [Theory]
    [InlineData("name", "(((CARDINALITY(@name_notin_0) = 0) OR n IS NULL OR NOT (n = ANY(@name_notin_0))))")]
    [InlineData("code", "(((CARDINALITY(@code_notin_0) = 0) OR c IS NULL OR NOT (LOWER(c) = ANY(SELECT LOWER(val) FROM unnest(@code_notin_0) AS val))))")]
    public void Notin_on_a_string_column_keeps_null_rows(string property, string expected)
    {
        Assert.Equal(expected, new[] { Make(property, "notin:a,b") }.ToFilterQuery(Columns));
    }

    [Fact]
    public void Sale_source_names_map_in_lists()
    {
        // Names match regardless of case, and a Guid given as text passes through unchanged.
        var source = Make("source", "in:orderapp,POSClient", $"notin:deliverect,{SaleSources.CloudAdminId}");

        Assert.Equal(new[] { SaleSources.OrderAppId, SaleSources.POSClientId }, (List<Guid>)source.Filters[0].GetValue());
        Assert.Equal(new[] { SaleSources.DeliverectId, SaleSources.CloudAdminId }, (List<Guid>)source.Filters[1].GetValue());
    }

    [Fact]
    public void A_skipped_last_filter_leaves_no_dangling_condition()
    {
        // The filter is named qty but carries the string details of name. The test expects
        // ToFilterQuery to skip it without leaving a trailing AND after the name condition.
        var mismatched = PropertyFilter.Create("qty", new[] { "gt:5" }, Columns["name"]);

        Assert.Equal("((n > @name_gt_0))", new[] { Make("name", "gt:5"), mismatched }.ToFilterQuery(Columns));
    }

    [Fact]
    public void Empty_input_is_true_and_misconfigured_columns_throw()
    {
        Assert.Equal("TRUE", Array.Empty<PropertyFilter>().ToFilterQuery(Columns));
        // An int column marked ignoreCase cannot build an in filter.
        Assert.Throws<NotSupportedException>(() => PropertyFilter.Create("qty", new[] { "in:1" }, new ColumnDetails<int>("q", true)));
        // ToFilterQuery looks each property up in the column map, so an empty map throws.
        Assert.Throws<KeyNotFoundException>(() => new[] { Make("qty", "gt:1") }.ToFilterQuery(new Dictionary<string, ColumnDetails>()));
    }
}
