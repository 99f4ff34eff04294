/*
 * Wraps a single outlet id for Discount.Outlets; the empty constructor leaves OutletId at its
 * default.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Discounts;
public class DiscountOutlet
{
    public DiscountOutlet() { }
    public DiscountOutlet(Guid outletId)
    {
        OutletId = outletId;
    }

    public Guid OutletId { get; set; }
}
