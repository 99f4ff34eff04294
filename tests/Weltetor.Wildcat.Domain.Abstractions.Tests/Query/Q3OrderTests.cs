/*
 * Tests ToOrderQuery, which turns "Column:direction" entries into an ORDER BY list. Names match
 * the column map regardless of case, and spaces are trimmed. asc gives ASC NULLS FIRST, and any
 * other direction gives DESC NULLS LAST. Unknown columns are skipped, as are entries without
 * exactly two parts. The default column is always appended last in descending order, so null input
 * yields only that.
 */
using Weltetor.Wildcat.Domain.Abstractions.Extensions;
using Weltetor.Wildcat.Domain.Abstractions.Extensions.Filter;

namespace Weltetor.Wildcat.Domain.Abstractions.Tests.Query;

public class Q3OrderTests
{
    private static readonly Dictionary<string, ColumnDetails> Columns = new()
    {
        ["name"] = new ColumnDetails<string>("p.\"Name\""),
        ["price"] = new ColumnDetails<decimal>("p.\"Price\""),
    };

    [Fact]
    public void Order_lists_known_columns_then_the_default()
    {
        Assert.Equal("p.\"Name\" ASC NULLS FIRST, p.\"Price\" DESC NULLS LAST, p.\"Created\" DESC NULLS LAST",
            "Name:asc,Price:desc".ToOrderQuery(Columns, "p.\"Created\""));
    }

    [Theory]
    [InlineData(null, "c DESC NULLS LAST")]
    [InlineData("Stock:asc,Name,Price:asc:x", "c DESC NULLS LAST")]
    [InlineData(" price:asc , name:up", "p.\"Price\" ASC NULLS FIRST, p.\"Name\" DESC NULLS LAST, c DESC NULLS LAST")]
    public void Unknown_or_malformed_entries_are_skipped_and_other_directions_descend(string order, string expected)
    {
        Assert.Equal(expected, order.ToOrderQuery(Columns, "c"));
    }
}
