/*
 * Records one fee within a voucher basis part: the fee id and name, amounts with and without tax,
 * a decimal count, and optional client and tenant user ids.
 */
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.VoucherBases;

public class VoucherBasisPartFee {
    /// <summary>
    /// Stores the values as given. Nothing here multiplies by Count or derives one amount from the
    /// other.
    /// </summary>
    public VoucherBasisPartFee(Guid id,
                               DateTime created,
                               DateTime modified,
                               Guid feeId,
                               string name,
                               Money amountInclTax,
                               Money amountExclTax,
                               decimal count,
                               Guid? clientId,
                               Guid? tenantUserId)
    {
        this.Id = id;
        this.Created = created;
        this.Modified = modified;
        this.FeeId = feeId;
        this.Name = name;
        this.AmountInclTax = amountInclTax;
        this.AmountExclTax = amountExclTax;
        this.Count = count;
        this.ClientId = clientId;
        this.TenantUserId = tenantUserId;
    }

    public VoucherBasisPartFee() { }

    public Guid Id { get; set; }

    public DateTime Created { get; set; }

    public DateTime Modified { get; set; }

    public Guid FeeId { get; set; }

    public string Name { get; set; }

    public Money AmountInclTax { get; set; }

    public Money AmountExclTax { get; set; }

    /// <summary>
    /// A decimal, so a fractional quantity such as 1.5 is kept exactly rather than rounded to an
    /// integer.
    /// </summary>
    public decimal Count { get; set; }

    public Guid? ClientId { get; set; }

    public Guid? TenantUserId { get; set; }
}
