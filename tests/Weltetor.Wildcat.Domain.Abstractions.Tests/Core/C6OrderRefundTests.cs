/*
 * Checks the totals of OrderRefundValues. Only items with status Refunded count toward the
 * refunded quantity and amounts, while payments count when Refunded or PartlyRefunded.
 */
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects.Sales.Orders;

namespace Weltetor.Wildcat.Domain.Abstractions.Tests.Core;

public class C6OrderRefundTests
{
    private static Money Sek(decimal amount) => new(amount, new CurrencyCode("SEK"));

    private static OrderRefundItem Item(RefundStatuses status, decimal quantity, decimal inclTax, decimal exclTax) =>
        new(Guid.NewGuid(), status, new Quantity(quantity), Sek(inclTax), Sek(exclTax));

    private static OrderRefundPayment Payment(OrderPaymentStatuses status, decimal amount, decimal exclTip) =>
        new(Guid.NewGuid(), Sek(amount), Sek(exclTip), PaymentMethod.Cash, status, null, "ref", "id");

    [Fact]
    public void Totals_count_refunded_items_and_refunded_or_partly_refunded_payments()
    {
        var refund = new OrderRefundValues(Guid.NewGuid(),
            new List<OrderRefundItem>
            {
                Item(RefundStatuses.Refunded, 2m, 50m, 40m),
                Item(RefundStatuses.PartlyRefunded, 1m, 30m, 24m),
                Item(RefundStatuses.RefundPending, 1m, 30m, 24m),
                Item(RefundStatuses.Refunded, 0.5m, 10m, 8m),
            },
            new List<OrderRefundPayment>
            {
                Payment(OrderPaymentStatuses.Refunded, 60m, 55m),
                Payment(OrderPaymentStatuses.PartlyRefunded, 20m, 20m),
                Payment(OrderPaymentStatuses.RefundPending, 99m, 99m),
                Payment(OrderPaymentStatuses.Completed, 99m, 99m),
            });

        // From the items, 2 + 0.5 = 2.5 units, 50 + 10 = 60 including tax and 40 + 8 = 48
        // excluding it. From the payments, 60 + 20 = 80 and 55 + 20 = 75 excluding tip. Pending,
        // completed and partly refunded items are ignored.
        Assert.Equal(new Quantity(2.5m), refund.TotalRefundedQuantity);
        Assert.Equal(Sek(60m), refund.TotalRefundedAmountInclTax);
        Assert.Equal(Sek(48m), refund.TotalRefundedAmountExclTax);
        Assert.Equal(Sek(80m), refund.TotalPaymentRefundedAmount);
        Assert.Equal(Sek(75m), refund.TotalPaymentRefundedAmountExclTip);
    }

    [Fact]
    public void Empty_refund_gives_zero_totals()
    {
        // With no items or payments, each money total is Money.Zero() in the unknown currency, not
        // in SEK.
        var refund = new OrderRefundValues(Guid.NewGuid(), new List<OrderRefundItem>(), new List<OrderRefundPayment>());

        Assert.Equal(Quantity.Zero, refund.TotalRefundedQuantity);
        Assert.Equal(Money.Zero(), refund.TotalRefundedAmountInclTax);
        Assert.Equal(Money.Zero(), refund.TotalRefundedAmountExclTax);
        Assert.Equal(Money.Zero(), refund.TotalPaymentRefundedAmount);
        Assert.Equal(Money.Zero(), refund.TotalPaymentRefundedAmountExclTip);
    }
}
