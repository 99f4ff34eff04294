/*
 * Records the money taken through one payment method within a voucher basis part: the
 * PaymentMethod value, the amount, a separate tip amount, and optional client and tenant user ids.
 */
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.VoucherBases;

public class VoucherBasisPartPaymentMethod
{
    /// <summary>
    /// Copies its arguments only. Amount and TipAmount are stored side by side, and this class does
    /// not add one to the other.
    /// </summary>
    public VoucherBasisPartPaymentMethod(Guid id,
                                         DateTime created,
                                         DateTime modified,
                                         PaymentMethod method,
                                         Money amount,
                                         Money tipAmount,
                                         Guid? clientId,
                                         Guid? tenantUserId)
    {
        this.Id = id;
        this.Created = created;
        this.Modified = modified;
        this.Method = method;
        this.Amount = amount;
        this.TipAmount = tipAmount;
        this.ClientId = clientId;
        this.TenantUserId = tenantUserId;
    }

    public VoucherBasisPartPaymentMethod() { }

    public Guid Id { get; set; }

    public DateTime Created { get; set; }

    public DateTime Modified { get; set; }

    public PaymentMethod Method { get; set; }

    public Money Amount { get; set; }

    public Money TipAmount { get; set; }

    /// <summary>
    /// ClientId and TenantUserId are both nullable and independent, so an entry may name either,
    /// both or neither.
    /// </summary>
    public Guid? ClientId { get; set; }

    public Guid? TenantUserId { get; set; }
}
