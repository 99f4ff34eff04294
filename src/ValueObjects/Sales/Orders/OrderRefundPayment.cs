/*
 * Holds one refunded payment: the payment, the refund amount with and without tip, the status, the
 * primary and alternative payment methods, and two external strings. JSON builds it through the
 * marked constructor, and protobuf through the private parameterless one before setting the
 * numbered properties. CopyOf and equality use all eight values.
 */
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects.Sales.Orders;

[ProtoContract]
public class OrderRefundPayment : ValueObject<OrderRefundPayment>
{
	/// <summary>
	/// Newtonsoft matches JSON property names to these parameter names. The parameter order differs
	/// from the protobuf field numbers, which does no harm because each path matches by name or
	/// number, not by position.
	/// </summary>
	[JsonConstructor]
	public OrderRefundPayment(Guid paymentId, Money refundAmount, Money refundAmountExclTip, PaymentMethod paymentMethod, OrderPaymentStatuses paymentStatus, PaymentMethod alternativePaymentMethod, string externalReference, string externalIdentifier)
	{
		this.PaymentId = paymentId;
		this.RefundAmount = refundAmount;
		this.PaymentMethod = paymentMethod;
		this.PaymentStatus = paymentStatus;
		this.AlternativePaymentMethod = alternativePaymentMethod;
		this.ExternalReference = externalReference;
		this.ExternalIdentifier = externalIdentifier;
		this.RefundAmountExclTip = refundAmountExclTip;
	}

	// Protobuf
	private OrderRefundPayment() : base()
	{ }

	/// <summary>
	/// Protobuf writes fields by these numbers, so renumbering one breaks reading data written
	/// before the change.
	/// </summary>
	[ProtoMember(1)]
    public Guid PaymentId { get; private set; }
	[ProtoMember(2)]
    public Money RefundAmount { get; private set; }
	[ProtoMember(3)]
	public Money RefundAmountExclTip { get; private set; }
	[ProtoMember(4)]
	public PaymentMethod PaymentMethod { get; private set; }
	[ProtoMember(5)]
	public OrderPaymentStatuses PaymentStatus { get; private set; }
	[ProtoMember(6)]
	public PaymentMethod AlternativePaymentMethod { get; private set; }
	[ProtoMember(7)]
	public string ExternalReference { get; private set; }
	[ProtoMember(8)]
	public string ExternalIdentifier { get; private set; }

	public override OrderRefundPayment CopyOf()
	{
		return new OrderRefundPayment(this.PaymentId, this.RefundAmount, this.RefundAmountExclTip, this.PaymentMethod, this.PaymentStatus, this.AlternativePaymentMethod, this.ExternalReference, this.ExternalIdentifier);
	}

	protected override IEnumerable<object> GetEqualityComponents()
	{
		yield return this.PaymentId;
		yield return this.RefundAmount;
		yield return this.RefundAmountExclTip;
		yield return this.PaymentMethod;
		yield return this.PaymentStatus;
		yield return this.AlternativePaymentMethod;
		yield return this.ExternalReference;
		yield return this.ExternalIdentifier;
	}
}
