/*
 * Per-outlet settings for a payment method: the outlet, optional accounts for the payment itself,
 * its fees and payouts, voucher tracking data and five custom strings. It has no protobuf
 * attributes and travels inside WayOfPayment.OutletSettings.
 */
using System;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.WayOfPayments;

public class WayOfPaymentOutletSettings
{
    /// <summary>
    /// Assigns each argument to the property of the same name; no argument is checked, so the
    /// optional account ids and strings may be null.
    /// </summary>
    public WayOfPaymentOutletSettings(Guid id, Guid outletId, Guid? accountId, VoucherTracking voucherTracking, Guid? feeAccountId,
                                      Guid? payoutAccountId, string custom1, string custom2, string custom3, string custom4, string custom5)
    {
        Id = id;
        OutletId = outletId;
        AccountId = accountId;
        VoucherTracking = voucherTracking;
        FeeAccountId = feeAccountId;
        PayoutAccountId = payoutAccountId;
        Custom1 = custom1;
        Custom2 = custom2;
        Custom3 = custom3;
        Custom4 = custom4;
        Custom5 = custom5;
    }

    public WayOfPaymentOutletSettings() { }

    public Guid Id { get; set; }

    public Guid OutletId { get; set; }

    public Guid? AccountId { get; set; }

    public VoucherTracking VoucherTracking { get; set; }

    public Guid? FeeAccountId { get; set; }

    public Guid? PayoutAccountId { get; set; }

    public string Custom1 { get; set; }

    public string Custom2 { get; set; }

    public string Custom3 { get; set; }

    public string Custom4 { get; set; }

    public string Custom5 { get; set; }
}
