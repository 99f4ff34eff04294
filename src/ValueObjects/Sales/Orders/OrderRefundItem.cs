/*
 * Holds one refunded order line: the order item, its refund status, the quantity, and the amounts
 * with and without tax. JSON builds it through the marked constructor, and protobuf through the
 * private parameterless one before setting the numbered properties. CopyOf and equality both use
 * all five values.
 */
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects.Sales.Orders;

[ProtoContract]
public class OrderRefundItem : ValueObject<OrderRefundItem>
{
	/// <summary>
	/// Newtonsoft fills these parameters by matching JSON property names to parameter names, so
	/// renaming a parameter stops that value from loading.
	/// </summary>
	[JsonConstructor]
	public OrderRefundItem(Guid orderItemId, RefundStatuses refundStatus, Quantity refundQuantity, Money refundAmountInclTax, Money refundAmountExclTax)
	{
		this.OrderItemId = orderItemId;
		this.RefundQuantity = refundQuantity;
		this.RefundAmountInclTax = refundAmountInclTax;
		this.RefundAmountExclTax = refundAmountExclTax;
		this.RefundStatus = refundStatus;
	}

	// Protobuf
	private OrderRefundItem() : base()
	{ }

	[ProtoMember(1)]
    public Guid OrderItemId { get; private set; }
	[ProtoMember(2)]
    public RefundStatuses RefundStatus { get; private set; }
	[ProtoMember(3)]
	public Quantity RefundQuantity { get; private set; }
	[ProtoMember(4)]
	public Money RefundAmountInclTax { get; private set; }
	[ProtoMember(5)]
	public Money RefundAmountExclTax { get; private set; }

	public override OrderRefundItem CopyOf()
	{
		return new OrderRefundItem(this.OrderItemId, this.RefundStatus, this.RefundQuantity, this.RefundAmountInclTax, this.RefundAmountExclTax);
	}

	/// <summary>
	/// Two refund items are equal only when all five values match.
	/// </summary>
	protected override IEnumerable<object> GetEqualityComponents()
	{
		yield return this.OrderItemId;
		yield return this.RefundStatus;
		yield return this.RefundQuantity;
		yield return this.RefundAmountInclTax;
		yield return this.RefundAmountExclTax;
	}
}
