/*
 * Carries one sort instruction: the member to order by and its direction.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Extensions.Orders;

public class OrderOperation
{
    public string OrderBy { get; set; }

    public bool OrderAscending { get; set; }
}
