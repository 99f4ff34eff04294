/*
 * Records one refund against an order: a reference, the refunded items and the refunded payments,
 * with totals derived on demand. Each total filters by status and sums from a zero seed, so an
 * empty list, or one where no entry matches, gives zero. JSON serialization ignores the totals.
 * Equality walks the reference, then the items, then the payments, in list order.
 */
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects.Sales.Orders;

[ProtoContract]
public class OrderRefundValues : ValueObject<OrderRefundValues>
{
    [JsonConstructor]
    public OrderRefundValues(Guid refundReference, List<OrderRefundItem> refundItems, List<OrderRefundPayment> refundPayments)
    {
        RefundReference = refundReference;
        RefundItems = refundItems;
        RefundPayments = refundPayments;
    }

    private OrderRefundValues()
    {
    }

    [ProtoMember(1)]
    public Guid RefundReference { get; private set; }

    [ProtoMember(2)]
    public List<OrderRefundItem> RefundItems { get; private set; }

    [ProtoMember(3)]
    public List<OrderRefundPayment> RefundPayments { get; private set; }

    /// <summary>
    /// Only items whose status is Refunded count. For example, Refunded items of quantity 2 and 3
    /// plus one item of quantity 4 in another status total 5.
    /// </summary>
    [JsonIgnore]
    public Quantity TotalRefundedQuantity =>
        RefundItems
            .Where(ri => ri.RefundStatus == RefundStatuses.Refunded)
            .Select(ri => ri.RefundQuantity)
            .Aggregate(Quantity.Zero, (x, y) => x + y);

    /// <summary>
    /// Payments count when they are Refunded or PartlyRefunded, unlike items, which must be
    /// Refunded.
    /// </summary>
    [JsonIgnore]
    public Money TotalPaymentRefundedAmount =>
        RefundPayments
            .Where(rp => rp.PaymentStatus == OrderPaymentStatuses.Refunded || rp.PaymentStatus == OrderPaymentStatuses.PartlyRefunded)
            .Select(rp => rp.RefundAmount!)
            .Aggregate(Money.Zero(), (x, y) => x + y);

    [JsonIgnore]
    public Money TotalPaymentRefundedAmountExclTip =>
        RefundPayments
            .Where(rp => rp.PaymentStatus == OrderPaymentStatuses.Refunded || rp.PaymentStatus == OrderPaymentStatuses.PartlyRefunded)
            .Select(rp => rp.RefundAmountExclTip!)
            .Aggregate(Money.Zero(), (x, y) => x + y);

    [JsonIgnore]
    public Money TotalRefundedAmountInclTax =>
        RefundItems
            .Where(ri => ri.RefundStatus == RefundStatuses.Refunded)
            .Select(ri => ri.RefundAmountInclTax)
            .Aggregate(Money.Zero(), (x, y) => x + y);

    [JsonIgnore]
    public Money TotalRefundedAmountExclTax =>
        RefundItems
            .Where(ri => ri.RefundStatus == RefundStatuses.Refunded)
            .Select(ri => ri.RefundAmountExclTax)
            .Aggregate(Money.Zero(), (x, y) => x + y);
    
    public override OrderRefundValues CopyOf()
    {
        // Copies each list into a new list of the same elements, and a null list stays null.
        return new OrderRefundValues(RefundReference, RefundItems?.ToList()!, RefundPayments?.ToList()!);
    }

    protected override IEnumerable<object> GetEqualityComponents()
    {
        yield return RefundReference;
        // A null list adds no components, just as an empty one adds none, so the two compare the
        // same.
        if (RefundItems != null)
            foreach (var item in RefundItems)
                yield return item;
        if (RefundPayments != null)
            foreach (var payment in RefundPayments)
                yield return payment;
    }
}
