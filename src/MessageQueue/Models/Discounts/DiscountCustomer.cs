/*
 * Pairs a customer id with a TimesUsed count inside Discount.Customers; nothing checks the count,
 * so any int is accepted.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Discounts;
public class DiscountCustomer
{
    public DiscountCustomer() { }
    public DiscountCustomer(Guid customerId, int timesUsed)
    {
        CustomerId = customerId;
        TimesUsed = timesUsed;
    }

    public Guid CustomerId { get; set; }
    public int TimesUsed { get; set; }
}
