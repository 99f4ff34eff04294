/*
 * Pairs a list of items with a count; the parameterless constructor starts with an empty list and
 * Count zero.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Models.Queries;

public class ListQueryResponse<T>
{
    public ListQueryResponse()
    {
        Items = [];
    }

    public ListQueryResponse(List<T> items, int count)
    {
        Items = items;
        Count = count;
    }
    
    public List<T> Items { get; set; }
    public int Count { get; set; }
}
