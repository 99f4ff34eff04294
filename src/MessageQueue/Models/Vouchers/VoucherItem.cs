/*
 * One line of a voucher: an account with decimal debit and credit amounts, tracking data and five
 * custom strings, plus identity and timestamps. Unlike Voucher it carries no protobuf attributes
 * and has no version method.
 */
using System;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Vouchers;

public class VoucherItem
{
    public VoucherItem(Guid id, DateTime created, DateTime modified, Guid accountId, decimal debit, decimal credit,
                       VoucherTracking tracking, string custom1, string custom2, string custom3, string custom4, string custom5)
    {
        Id = id;
        Created = created;
        Modified = modified;
        AccountId = accountId;
        // Debit and Credit are stored separately as given; nothing here checks that only one is
        // non-zero or that either is non-negative.
        Debit = debit;
        Credit = credit;
        Tracking = tracking;
        Custom1 = custom1;
        Custom2 = custom2;
        Custom3 = custom3;
        Custom4 = custom4;
        Custom5 = custom5;
    }

    public VoucherItem() { }

    public Guid Id { get; set; }

    public DateTime Created { get; set; }

    public DateTime Modified { get; set; }

    public Guid AccountId { get; set; }

    public decimal Debit { get; set; }

    public decimal Credit { get; set; }

    public VoucherTracking Tracking { get; set; }

    public string Custom1 { get; set; }

    public string Custom2 { get; set; }

    public string Custom3 { get; set; }

    public string Custom4 { get; set; }

    public string Custom5 { get; set; }
}
