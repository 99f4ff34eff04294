namespace  Weltetor.Wildcat.Domain.Abstractions.Models.Queries;

public class ListQuery
{
    private string _search;

    public ListQuery(int offset, int limit, string order, string search, Dictionary<string, string[]> filter)
    {
        Offset = offset;
        Limit = limit;
        Order = order;
        Search = search;
        Filter = filter;
    }
    
    /// <summary>
    /// Defaults: first page of 100 rows. Filter is left null.
    /// </summary>
    public ListQuery()
    {
        Offset = 0;
        Limit = 100;
        Order = string.Empty;
        Search = string.Empty;
    }
    
    public int Offset { get; set; }
    public int Limit { get; set; }
    public string Order { get; set; }
    /// <summary>
    /// Escapes a backslash, then the LIKE wildcards % and _, with a backslash so they are matched
    /// literally. Example: "50%_off" becomes "50\%\_off".
    /// </summary>
    public string Search {
        get => _search;
        set
        {
            if (!string.IsNullOrEmpty(value))
            {
                _search = value.Replace("\\", "\\\\").Replace("%", "\\%").Replace("_", "\\_");
            }
            else
            {
                // Null is stored as an empty string, so Search never returns null.
                _search = string.Empty;
            }
        }
    }
    public Dictionary<string, string[]> Filter { get; set; }
}
