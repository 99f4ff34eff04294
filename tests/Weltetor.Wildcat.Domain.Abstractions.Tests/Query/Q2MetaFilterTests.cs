/*
 * Tests MetaPropertyFilter.Create and ToMetaFilterQuery, which build conditions on a jsonb column
 * named by the caller. A dotted property walks nested keys with -> and reads the last key as text
 * with ->>. The dot in the parameter name is written as _2e_. Comparisons become CASE expressions
 * that compare numerically only when the stored value is a JSON number and the bound value parses
 * as a number. Otherwise they compare text.
 */
using Weltetor.Wildcat.Domain.Abstractions.Extensions;
using Weltetor.Wildcat.Domain.Abstractions.Extensions.MetaFilter;

namespace Weltetor.Wildcat.Domain.Abstractions.Tests.Query;

public class Q2MetaFilterTests
{
    private static string Sql(string property, params string[] values) =>
        new[] { MetaPropertyFilter.Create(property, values) }.ToMetaFilterQuery("meta");

    [Fact]
    public void Meta_filters_join_into_jsonb_sql()
    {
        // "zz:1" is dropped but takes index 2. The later in entry merges into @size_in_1 without
        // adding b a second time. in matches either the text value or an element of a stored array
        // or object through the ? operator.
        var size = MetaPropertyFilter.Create("size", new[] { "gt:5", "in:a,b", "zz:1", "in:b" });
        // A new property starts its indexes again at 0.
        var nested = MetaPropertyFilter.Create("a.b", new[] { "has:x" });

        Assert.Equal("((CASE WHEN jsonb_typeof(meta -> 'size') = 'number' AND TRUE THEN CAST(meta ->> 'size' AS numeric)"
            + " > CAST(@size_gt_0 AS numeric) ELSE meta ->> 'size' > @size_gt_0 END)"
            + " AND (CARDINALITY(@size_in_1) = 0 OR meta ->> 'size' = ANY(@size_in_1) OR meta -> 'size' ? ANY(@size_in_1) )"
            + " AND (@a_2e_b_has_0 = '' IS TRUE OR LOWER(meta -> 'a' ->> 'b') LIKE LOWER('%' || @a_2e_b_has_0 || '%')))",
            new[] { size, nested }.ToMetaFilterQuery("meta"));
        Assert.Equal("5", size.MetaFilters[0].GetValue());
        Assert.Equal(new[] { "a", "b" }, (List<string>)size.MetaFilters[1].GetValue());
    }

    [Theory]
    [InlineData("k", "lt:abc", "((CASE WHEN jsonb_typeof(meta -> 'k') = 'number' AND FALSE THEN CAST(meta ->> 'k' AS numeric) < CAST(@k_lt_0 AS numeric) ELSE meta ->> 'k' < @k_lt_0 END))")]
    [InlineData("k", "lte:7", "((CASE WHEN jsonb_typeof(meta -> 'k') = 'number' AND TRUE THEN CAST(meta ->> 'k' AS numeric) <= CAST(@k_lte_0 AS numeric) ELSE meta ->> 'k' <= @k_lte_0 END))")]
    [InlineData("k", "gt:1,5", "((CASE WHEN jsonb_typeof(meta -> 'k') = 'number' AND FALSE THEN CAST(meta ->> 'k' AS numeric) > CAST(@k_gt_0 AS numeric) ELSE meta ->> 'k' > @k_gt_0 END))")]
    [InlineData("k", "gte:7", "((CASE WHEN jsonb_typeof(meta -> 'k') = 'number' AND TRUE THEN CAST(meta ->> 'k' AS numeric) >= CAST(@k_gte_0 AS numeric) ELSE meta ->> 'k' >= @k_gte_0 END))")]
    [InlineData("it's", "null", "((meta ? 'it''s' AND meta ->> 'it''s' IS NULL))")]
    [InlineData("k", "notnull", "((meta ? 'k' AND meta ->> 'k' IS NOT NULL))")]
    public void Each_operator_gives_its_condition(string property, string entry, string expected)
    {
        Assert.Equal(expected, Sql(property, entry));
    }

    [Theory]
    [InlineData("bw:ab", "((@k_bw_0 = '' IS TRUE OR LOWER(meta ->> 'k') LIKE LOWER(@k_bw_0 || '%')))")]
    [InlineData("ew:ab", "((@k_ew_0 = '' IS TRUE OR LOWER(meta ->> 'k') LIKE LOWER('%' || @k_ew_0)))")]
    public void Begins_with_matches_the_prefix_and_ends_with_the_suffix(string entry, string expected)
    {
        Assert.Equal(expected, Sql("k", entry));
    }

    [Fact]
    public void Or_suffix_joins_with_or_and_is_stripped()
    {
        // The first condition joins the next with OR, and the bound value has the suffix stripped.
        var filter = MetaPropertyFilter.Create("k", new[] { "has:abc:or", "notnull" });

        Assert.Equal("((@k_has_0 = '' IS TRUE OR LOWER(meta ->> 'k') LIKE LOWER('%' || @k_has_0 || '%'))"
            + " OR (meta ? 'k' AND meta ->> 'k' IS NOT NULL))", new[] { filter }.ToMetaFilterQuery("meta"));
        Assert.Equal("abc", filter.MetaFilters[0].GetValue());
        // The suffix is matched regardless of case.
        Assert.Equal("5", MetaPropertyFilter.Create("k", new[] { "gt:5:OR" }).MetaFilters[0].GetValue());
    }

    [Fact]
    public void Properties_without_filters_are_left_out()
    {
        // and is not a meta operator, so this property keeps no conditions and is left out. If
        // nothing remains, the result is TRUE.
        var none = MetaPropertyFilter.Create("k", new[] { "and:1" });
        var isNull = MetaPropertyFilter.Create("m", new[] { "null" });

        Assert.Equal("((meta ? 'm' AND meta ->> 'm' IS NULL))", new[] { isNull, none }.ToMetaFilterQuery("meta"));
        Assert.Equal("TRUE", new[] { none }.ToMetaFilterQuery("meta"));
        Assert.Equal("TRUE", Array.Empty<MetaPropertyFilter>().ToMetaFilterQuery("meta"));
    }
}
