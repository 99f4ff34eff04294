/*
 * Builds an ORDER BY list from text of the form "key:direction, key:direction". Entries are split
 * on commas and colons, looked up by lower-cased key, and rendered with the column's name; unknown
 * keys and malformed entries are dropped. The default column, descending, always ends the list
 * after any requested columns.
 */
using Weltetor.Wildcat.Domain.Abstractions.Constants;
using Weltetor.Wildcat.Domain.Abstractions.Extensions.Filter;
using Weltetor.Wildcat.Domain.Abstractions.Extensions.Orders;

namespace Weltetor.Wildcat.Domain.Abstractions.QueryBuilders;

public class OrderQueryBuilder
{
    public static string Build(string order,
        Dictionary<string, ColumnDetails> columns, 
        string defaultColumn)
    {
        var orders = new List<string>();

        foreach (var orderOp in ToOrderOperations(order))
        {
            if (columns.ContainsKey(orderOp.OrderBy.ToLower()))
            {
                // Ascending puts nulls first and descending puts them last, so nulls sort as the
                // smallest values either way.
                orders.Add(orderOp.OrderAscending
                    ? $"{columns[orderOp.OrderBy.ToLower()].ColumnName} ASC NULLS FIRST"
                    : $"{columns[orderOp.OrderBy.ToLower()].ColumnName} DESC NULLS LAST");
            }
        }
        //Default order always goes last
        orders.Add($"{defaultColumn} DESC NULLS LAST");

        return string.Join(", ", orders);
    }

    private static List<OrderOperation> ToOrderOperations(string order)
    {
        List<OrderOperation> orderOperations = new();

        // A null order gives no operations, leaving only the default column.
        if (order != null)
        {
            var values = order.Split(',');

            foreach (var s in values)
            {
                // An entry needs exactly one colon, so "name" or "a:b:c" is skipped; any direction
                // other than the exact AscendingOrder constant, compared case-sensitively, counts
                // as descending.
                if (s.Trim().Split(':').Length == 2)
                {
                    orderOperations.Add(new OrderOperation
                    {
                        OrderBy = s.Trim().Split(':')[0],
                        OrderAscending = (s.Trim().Split(':')[1].Equals(SortingConstants.AscendingOrder))
                    });
                }
            }
        }

        return orderOperations;
    }
}
