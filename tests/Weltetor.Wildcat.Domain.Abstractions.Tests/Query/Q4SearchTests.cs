/*
 * Tests search and location helpers. ListQuery and SuggestionQuery escape backslash, percent and
 * underscore in Search with a backslash so the text matches literally in LIKE, and turn null into
 * empty text. ToSearchQuery builds a prefix-or-contains match. ToLocationQuery builds a
 * ST_DistanceSphere condition from the outlet's coordinates to the given point, with the long
 * value as the distance limit.
 */
using System.Globalization;
using Weltetor.Wildcat.Domain.Abstractions.Extensions;
using Weltetor.Wildcat.Domain.Abstractions.Models.Queries;

namespace Weltetor.Wildcat.Domain.Abstractions.Tests.Query;

public class Q4SearchTests
{
    [Fact]
    public void Search_text_is_escaped_and_conditions_are_built()
    {
        // Search is the fourth constructor argument: "50%_off" is stored escaped.
        var query = new ListQuery(0, 20, "", "50%_off", null);

        Assert.Equal("50\\%\\_off", query.Search);
        Assert.Equal(@"a\\b", new ListQuery { Search = @"a\b" }.Search);
        // The string names the parameter, and the target is cast to TEXT. An empty parameter
        // matches every row through IS NOT FALSE.
        Assert.Equal("(@search = '' IS NOT FALSE OR LOWER(p.name::TEXT) LIKE LOWER(@search || '%') ESCAPE '\\'"
            + " OR LOWER(p.name::TEXT) LIKE LOWER('%' || @search || '%') ESCAPE '\\')", "search".ToSearchQuery("p.name"));
        Assert.Equal("ST_DistanceSphere(st_makepoint(\"Outlet\".\"Longitude\",  \"Outlet\".\"Latitude\"),st_makepoint(18.07, 59.33)) <= 5000",
            5000L.ToLocationQuery(18.07m, 59.33m));
    }

    [Fact]
    public void Suggestion_search_is_escaped_and_empty_search_is_empty_text()
    {
        Assert.Equal("a\\_b\\%", new SuggestionQuery(5, "", "a_b%", null).Search);
        Assert.Equal(@"a\\b", new SuggestionQuery { Search = @"a\b" }.Search);
        Assert.Equal("", new SuggestionQuery { Search = null }.Search);
        Assert.Equal("", new ListQuery { Search = null }.Search);
    }

    [Theory]
    [InlineData(0, 59.33)]
    [InlineData(-1, 59.33)]
    [InlineData(18.07, 0)]
    [InlineData(18.07, -1)]
    public void Missing_location_gives_true(double longitude, double latitude)
    {
        // A zero or negative longitude or latitude counts as no location and gives " TRUE", with a
        // leading space.
        Assert.Equal(" TRUE", 5000L.ToLocationQuery((decimal)longitude, (decimal)latitude));
    }

    [Fact]
    public void Location_numbers_use_a_dot_in_any_culture()
    {
        var culture = CultureInfo.CurrentCulture;
        try
        {
            // sv-SE writes decimals with a comma, yet the SQL must still use a dot.
            CultureInfo.CurrentCulture = new CultureInfo("sv-SE");
            Assert.EndsWith("st_makepoint(18.5, 59.25)) <= 300", 300L.ToLocationQuery(18.5m, 59.25m));
        }
        finally
        {
            CultureInfo.CurrentCulture = culture;
        }
    }
}
