/*
 * Links a voucher basis part to one voucher by the voucher's id, along with the link's own id and
 * its creation and change times. The constructors only store these values.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.VoucherBases;

public class VoucherBasisPartVoucher
{
    public VoucherBasisPartVoucher(Guid id,
                                   DateTime created,
                                   DateTime modified,
                                   Guid voucherId)
    {
        this.Id = id;
        this.Created = created;
        this.Modified = modified;
        this.VoucherId = voucherId;
    }

    public VoucherBasisPartVoucher() { }

    public Guid Id { get; set; }

    public DateTime Created { get; set; }

    public DateTime Modified { get; set; }

    public Guid VoucherId { get; set; }
}
