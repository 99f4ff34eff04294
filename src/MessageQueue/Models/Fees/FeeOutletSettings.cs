/*
 * Holds one fee's settings for one outlet inside Fee.OutletSettings: an optional account id, a
 * VoucherTracking value and five free-text fields, Custom1 to Custom5. It has no protobuf
 * attributes, and its constructor assigns every property straight from its arguments without
 * checks.
 */
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Fees;
public class FeeOutletSettings
{
    public FeeOutletSettings() { }

    public FeeOutletSettings(Guid id, Guid outletId, Guid? accountId, VoucherTracking voucherTracking,
        string custom1, string custom2, string custom3, string custom4, string custom5)
    {
        Id = id;
        OutletId = outletId;
        AccountId = accountId;
        VoucherTracking = voucherTracking;
        Custom1 = custom1;
        Custom2 = custom2;
        Custom3 = custom3;
        Custom4 = custom4;
        Custom5 = custom5;
    }

    public Guid Id { get; set; }

    public Guid OutletId { get; set; }

    /// <summary>
    /// Nullable, so an outlet entry may carry no account id.
    /// </summary>
    public Guid? AccountId { get; set; }

    public VoucherTracking VoucherTracking { get; set; }

    public string Custom1 { get; set; }

    public string Custom2 { get; set; }

    public string Custom3 { get; set; }

    public string Custom4 { get; set; }

    public string Custom5 { get; set; }
}
