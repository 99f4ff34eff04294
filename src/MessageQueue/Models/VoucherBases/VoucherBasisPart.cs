/*
 * Carries one part of a voucher basis over the message queue: outlet and voucher basis ids, a
 * summation, a part type and six lists. The lists break the part down by payment method, product
 * group, fee, tax, discount and voucher. Each list is a tagged protobuf member. GetDtoVersion
 * returns 1.2.
 */
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.VoucherBases;

[ProtoContract]
public class VoucherBasisPart : IMessageQueueDto
{
    /// <summary>
    /// The parameter names differ from the property names; for example, voucherBasisTaxs goes to
    /// Taxes and voucherBasisPaymentMethods goes to PaymentMethods. Each list is stored by
    /// reference, not copied.
    /// </summary>
    public VoucherBasisPart(Guid id,
                            DateTime created,
                            DateTime modified,
                            Guid outletId,
                            Guid voucherBasisId,
                            VoucherBasisSummation sum,
                            VoucherBasisPartTypes type,
                            List<VoucherBasisPartPaymentMethod> voucherBasisPaymentMethods,
                            List<VoucherBasisPartProductGroup> voucherBasisProductGroups,
                            List<VoucherBasisPartFee> voucherBasisFees,
                            List<VoucherBasisPartTax> voucherBasisTaxs,
                            List<VoucherBasisPartDiscount> voucherBasisDiscounts,
                            List<VoucherBasisPartVoucher> voucherBasisVouchers)
    {
        this.Id = id;
        this.Created = created;
        this.Modified = modified;
        this.OutletId = outletId;
        this.VoucherBasisId = voucherBasisId;
        this.Sum = sum;
        this.Type = type;
        this.PaymentMethods = voucherBasisPaymentMethods;
        this.ProductGroups = voucherBasisProductGroups;
        this.Fees = voucherBasisFees;
        this.Taxes = voucherBasisTaxs;
        this.Discounts = voucherBasisDiscounts;
        this.Vouchers = voucherBasisVouchers;
    }

    public VoucherBasisPart() { }

    [ProtoMember(1)]
    public Guid Id { get; set; }

    [ProtoMember(2)]
    public DateTime Created { get; set; }

    [ProtoMember(3)]
    public DateTime Modified { get; set; }

    [ProtoMember(4)]
    public Guid OutletId { get; set; }

    [ProtoMember(5)]
    public Guid VoucherBasisId { get; set; }

    /// <summary>
    /// Held as given. Nothing here checks Sum against the totals of the lists below.
    /// </summary>
    [ProtoMember(6)]
    public VoucherBasisSummation Sum { get; set; }

    [ProtoMember(7)]
    public VoucherBasisPartTypes Type { get; set; }

    /// <summary>
    /// Any of the six lists may be null or empty. Protobuf writes no entries for either case, so a
    /// reader cannot tell them apart.
    /// </summary>
    [ProtoMember(8)]
    public List<VoucherBasisPartPaymentMethod> PaymentMethods { get; set; }

    [ProtoMember(9)]
    public List<VoucherBasisPartProductGroup> ProductGroups { get; set; }

    [ProtoMember(10)]
    public List<VoucherBasisPartFee> Fees { get; set; }

    [ProtoMember(11)]
    public List<VoucherBasisPartTax> Taxes { get; set; }

    [ProtoMember(12)]
    public List<VoucherBasisPartDiscount> Discounts { get; set; }

    [ProtoMember(13)]
    public List<VoucherBasisPartVoucher> Vouchers { get; set; }

    /// <summary>
    /// Returns 1.2 for every instance.
    /// </summary>
    public Version GetDtoVersion()
    {
        return new Version(1, 2);
    }
}
