/*
 * Links a product id to a decimal Value inside Discount.Products; the value is stored as given,
 * with no range check.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Discounts;
public class DiscountProduct
{
    public DiscountProduct()
    {

    }

    public DiscountProduct(Guid productId, decimal value)
    {
        ProductId = productId;
        Value = value;
    }

    public Guid ProductId { get; set; }
    public decimal Value { get; set; }
}
