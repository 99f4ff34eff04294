/*
 * Records one tax line within a voucher basis part: the tax id and TaxValue, the sale amount with
 * and without tax, the tax amount, and optional client and tenant user ids.
 */
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.VoucherBases;

public class VoucherBasisPartTax
{
    /// <summary>
    /// Copies its arguments only. The three amounts are not checked against each other, so
    /// TaxAmount is not required here to equal the amount with tax minus the amount without tax.
    /// </summary>
    public VoucherBasisPartTax(Guid id,
                               DateTime created,
                               DateTime modified,
                               Guid taxId,
                               TaxValue taxValue,
                               Money taxSaleAmountInclTax,
                               Money taxSaleAmountExclTax,
                               Money taxAmount,
                               Guid? clientId,
                               Guid? tenantUserId)
    {
        this.Id = id;
        this.Created = created;
        this.Modified = modified;
        this.TaxId = taxId;
        this.TaxValue = taxValue;
        this.TaxSaleAmountInclTax = taxSaleAmountInclTax;
        this.TaxSaleAmountExclTax = taxSaleAmountExclTax;
        this.TaxAmount = taxAmount;
        this.ClientId = clientId;
        this.TenantUserId = tenantUserId;
    }

    public VoucherBasisPartTax() { }

    public Guid Id { get; set; }

    public DateTime Created { get; set; }

    public DateTime Modified { get; set; }

    public Guid TaxId { get; set; }

    /// <summary>
    /// Held as given. No amount below is computed from it in this class.
    /// </summary>
    public TaxValue TaxValue { get; set; }

    public Money TaxSaleAmountInclTax { get; set; }

    public Money TaxSaleAmountExclTax { get; set; }

    public Money TaxAmount { get; set; }

    public Guid? ClientId { get; set; }

    public Guid? TenantUserId { get; set; }
}
