/*
 * Describes a client within a voucher basis: ids, creation and change times, a name, a count of
 * cash box openings and a list of change sums. Each change sum holds a starting and a current
 * Money amount. Both classes only hold properties, and their constructors copy the arguments
 * unchecked.
 */
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.VoucherBases;

public class VoucherBasisClient
{
    /// <summary>
    /// The parameter voucherBasisClientChangeSums is stored in ChangeSums. That list is stored by
    /// reference, so the caller's later edits show through this object.
    /// </summary>
    public VoucherBasisClient
    (Guid id,
     DateTime created,
     DateTime modified,
     Guid clientId,
     string name,
     int cashBoxOpenCount,
     List<VoucherBasisClientChangeSum> voucherBasisClientChangeSums)
    {
        this.Id = id;
        this.Created = created;
        this.Modified = modified;
        this.ClientId = clientId;
        this.Name = name;
        this.CashBoxOpenCount = cashBoxOpenCount;
        this.ChangeSums = voucherBasisClientChangeSums;
    }

    public VoucherBasisClient() { }

    public Guid Id { get; set; }

    public DateTime Created { get; set; }

    public DateTime Modified { get; set; }

    public Guid ClientId { get; set; }

    public string Name { get; set; }

    /// <summary>
    /// A plain int with no range check, so zero or a negative count is accepted.
    /// </summary>
    public int CashBoxOpenCount { get; set; }

    public List<VoucherBasisClientChangeSum> ChangeSums { get; set; }
}

/// <summary>
/// One change sum entry. StartingAmount and CurrentAmount are stored as given, and nothing here
/// keeps them consistent with each other.
/// </summary>
public class VoucherBasisClientChangeSum
{
    public VoucherBasisClientChangeSum(Guid id,
                                       DateTime created,
                                       DateTime modified,
                                       Money startingAmount,
                                       Money currentAmount)
    {
        this.Id = id;
        this.Created = created;
        this.Modified = modified;
        this.StartingAmount = startingAmount;
        this.CurrentAmount = currentAmount;
    }

    public VoucherBasisClientChangeSum() { }

    public Guid Id { get; set; }

    public DateTime Created { get; set; }

    public DateTime Modified { get; set; }

    public Money StartingAmount { get; set; }

    public Money CurrentAmount { get; set; }
}
