/*
 * Carries limit, order, filter and a search term for suggestion lookups, defaulting to five
 * results with empty order and search.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Models.Queries;

public class SuggestionQuery
{
    private string _search;

    public SuggestionQuery(int limit, string order, string search, Dictionary<string, string[]> filter)
    {
        Limit = limit;
        Order = order;
        Search = search;
        Filter = filter;
    }

    public SuggestionQuery()
    {
        Limit = 5;
        Order = string.Empty;
        Search = string.Empty;
    }

    public int Limit { get; set; }
    public string Order { get; set; }
    public string Search
    {
        get => _search;
        set
        {
            if (!string.IsNullOrEmpty(value))
            {
                // Backslashes are doubled before % and _ get their escape, so the added escapes
                // are not doubled again; "a_b\c" becomes "a\_b\\c". Null or empty input gives an
                // empty string.
                _search = value.Replace("\\", "\\\\").Replace("%", "\\%").Replace("_", "\\_");
            }
            else
            {
                _search = string.Empty;
            }
        }
    }
    public Dictionary<string, string[]> Filter { get; set; }
}
