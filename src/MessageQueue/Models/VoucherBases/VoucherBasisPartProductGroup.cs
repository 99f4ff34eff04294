/*
 * Records the sales for one product group within a voucher basis part: the group's id and name,
 * amounts with and without tax, a decimal count, and optional client and tenant user ids.
 */
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.VoucherBases;

public class VoucherBasisPartProductGroup
{
    /// <summary>
    /// Copies its arguments only. The two amounts are taken as given and are not computed from
    /// Count or from each other.
    /// </summary>
    public VoucherBasisPartProductGroup(Guid id,
                                        DateTime created,
                                        DateTime modified,
                                        Guid productGroupId,
                                        string productGroupName,
                                        Money amountInclTax,
                                        Money amountExclTax,
                                        decimal count,
                                        Guid? clientId,
                                        Guid? tenantUserId)
    {
        this.Id = id;
        this.Created = created;
        this.Modified = modified;
        this.ProductGroupId = productGroupId;
        this.ProductGroupName = productGroupName;
        this.AmountInclTax = amountInclTax;
        this.AmountExclTax = amountExclTax;
        this.Count = count;
        this.ClientId = clientId;
        this.TenantUserId = tenantUserId;
    }

    public VoucherBasisPartProductGroup() { }

    public Guid Id { get; set; }

    public DateTime Created { get; set; }

    public DateTime Modified { get; set; }

    public Guid ProductGroupId { get; set; }

    /// <summary>
    /// The name is stored next to the id as plain text and is not checked for null or empty.
    /// </summary>
    public string ProductGroupName { get; set; }

    public Money AmountInclTax { get; set; }

    public Money AmountExclTax { get; set; }

    /// <summary>
    /// A decimal, so a count such as 2.5 is held exactly.
    /// </summary>
    public decimal Count { get; set; }

    public Guid? ClientId { get; set; }

    public Guid? TenantUserId { get; set; }
}
