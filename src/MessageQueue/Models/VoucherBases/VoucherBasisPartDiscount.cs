/*
 * Records one discount applied within a voucher basis part: an optional discount id, a name and
 * DiscountValue, how many times it was used, the amounts with and without tax, and optional client
 * and tenant user ids.
 */
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.VoucherBases;

public class VoucherBasisPartDiscount
{
    /// <summary>
    /// Copies its arguments only. AmountInclTax and AmountExclTax are taken as given and are not
    /// worked out from DiscountValue or TimesUsed.
    /// </summary>
    public VoucherBasisPartDiscount(Guid id,
                                    DateTime created,
                                    DateTime modified,
                                    Guid? discountId,
                                    string name,
                                    DiscountValue discountValue,
                                    int timesUsed,
                                    Money amountInclTax,
                                    Money amountExclTax,
                                    Guid? clientId,
                                    Guid? tenantUserId)
    {
        this.Id = id;
        this.Created = created;
        this.Modified = modified;
        this.DiscountId = discountId;
        this.Name = name;
        this.DiscountValue = discountValue;
        this.TimesUsed = timesUsed;
        this.AmountInclTax = amountInclTax;
        this.AmountExclTax = amountExclTax;
        this.ClientId = clientId;
        this.TenantUserId = tenantUserId;
    }

    public VoucherBasisPartDiscount() { }

    public Guid Id { get; set; }

    public DateTime Created { get; set; }

    public DateTime Modified { get; set; }

    /// <summary>
    /// Nullable, unlike FeeId and TaxId in the sibling classes, so a discount entry can carry no
    /// discount id.
    /// </summary>
    public Guid? DiscountId { get; set; }

    public string Name { get; set; }

    public DiscountValue DiscountValue { get; set; }

    /// <summary>
    /// A plain int with no range check.
    /// </summary>
    public int TimesUsed { get; set; }

    public Money AmountInclTax { get; set; }

    public Money AmountExclTax { get; set; }

    public Guid? ClientId { get; set; }

    public Guid? TenantUserId { get; set; }
}
