/*
 * Holds the six money figures of a voucher: the payment, product-group amounts with and without
 * tax, order-fee amounts with and without tax, and tax. Construction rejects nulls and mixed
 * currencies. The + and - operators combine two summations field by field and build the result
 * through the constructor, so the result is checked again. Zero gives a starting value for adding
 * up. ValidateSummation checks both balances within Money.EqualityMargin, and Equals uses the same
 * margin on every field.
 */
using Weltetor.Wildcat.Domain.Abstractions.Extensions;
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

[ProtoContract]
public class VoucherBasisSummation : ValueObject<VoucherBasisSummation>
{
	[JsonConstructor]
	public VoucherBasisSummation(
		Money paymentMethodAmount,
		Money productGroupAmountInclTax,
		Money productGroupAmountExclTax,
		Money orderFeeAmountInclTax,
		Money orderFeeAmountExclTax,
		Money taxAmount)
	{
		// Every argument is null-checked before the currency list is built, so reading
		// CurrencyCode below cannot hit a null.
		PaymentMethodAmount = paymentMethodAmount ?? throw new ArgumentNullException(nameof(paymentMethodAmount));
		ProductGroupAmountInclTax = productGroupAmountInclTax ??
			throw new ArgumentNullException(nameof(productGroupAmountInclTax));
		ProductGroupAmountExclTax = productGroupAmountExclTax ??
			throw new ArgumentNullException(nameof(productGroupAmountExclTax));

		OrderFeeAmountInclTax = orderFeeAmountInclTax ?? throw new ArgumentNullException(nameof(orderFeeAmountInclTax));
		OrderFeeAmountExclTax = orderFeeAmountExclTax ?? throw new ArgumentNullException(nameof(orderFeeAmountExclTax));
		TaxAmount = taxAmount ?? throw new ArgumentNullException(nameof(taxAmount));

		var currencyCodes = new List<string>() { paymentMethodAmount.CurrencyCode, productGroupAmountInclTax.CurrencyCode, productGroupAmountExclTax.CurrencyCode
		, orderFeeAmountInclTax.CurrencyCode, orderFeeAmountExclTax.CurrencyCode, taxAmount.CurrencyCode };

		// Unknown codes are skipped, so amounts in an unknown currency can be combined with one
		// real currency. Two different real codes, such as SEK and EUR, throw, and the message
		// lists all six codes.
		var distinctCurrencyCodes = currencyCodes.Where(currencyCode => currencyCode != CurrencyCode.Unknown.Code).Distinct();

		if (distinctCurrencyCodes.Count() > 1)
			throw new ArgumentException("Cannot mix currencies within the same voucher, " + string.Join(", ", currencyCodes));
	}

	private VoucherBasisSummation() { }

	[ProtoMember(1)]
	public Money PaymentMethodAmount { get; private set; }

	[ProtoMember(2)]
	public Money ProductGroupAmountInclTax { get; private set; }

	[ProtoMember(3)]
	public Money ProductGroupAmountExclTax { get; private set; }

	[ProtoMember(4)]
	public Money OrderFeeAmountInclTax { get; private set; }

	[ProtoMember(5)]
	public Money OrderFeeAmountExclTax { get; private set; }

	[ProtoMember(6)]
	public Money TaxAmount { get; private set; }

	public static VoucherBasisSummation operator +(VoucherBasisSummation a, VoucherBasisSummation b)
	{
		// These null checks use the base == operator, which treats two nulls as equal.
		if (b == null && a == null) throw new ArgumentNullException("Both values a and b cannot be null");
		// When one side is missing, the result is a copy of the other side, never the same
		// instance.
		if (a == null) return b.CopyOf();
		if (b == null) return a.CopyOf();

		// Each field is added pairwise with Money's + operator. The new instance repeats the null
		// and currency checks.
		return new VoucherBasisSummation(
			a.PaymentMethodAmount + b.PaymentMethodAmount,
			a.ProductGroupAmountInclTax + b.ProductGroupAmountInclTax,
			a.ProductGroupAmountExclTax + b.ProductGroupAmountExclTax,
			a.OrderFeeAmountInclTax + b.OrderFeeAmountInclTax,
			a.OrderFeeAmountExclTax + b.OrderFeeAmountExclTax,
			a.TaxAmount + b.TaxAmount
		);
	}

	public static VoucherBasisSummation operator -(VoucherBasisSummation a, VoucherBasisSummation b)
	{
		if (b == null && a == null) throw new ArgumentNullException("Both values a and b cannot be null");
		// With no left side, the result is built from FlipAmount applied to each of b's amounts.
		if (a == null)
			return new VoucherBasisSummation(
				b.PaymentMethodAmount.FlipAmount(),
				b.ProductGroupAmountInclTax.FlipAmount(),
				b.ProductGroupAmountExclTax.FlipAmount(),
				b.OrderFeeAmountInclTax.FlipAmount(),
				b.OrderFeeAmountExclTax.FlipAmount(),
				b.TaxAmount.FlipAmount()
			);
		// Subtracting nothing gives a copy of a.
		if (b == null) return a.CopyOf();

		return new VoucherBasisSummation(
			a.PaymentMethodAmount - b.PaymentMethodAmount,
			a.ProductGroupAmountInclTax - b.ProductGroupAmountInclTax,
			a.ProductGroupAmountExclTax - b.ProductGroupAmountExclTax,
			a.OrderFeeAmountInclTax - b.OrderFeeAmountInclTax,
			a.OrderFeeAmountExclTax - b.OrderFeeAmountExclTax,
			a.TaxAmount - b.TaxAmount
		);
	}

	/// <summary>
	/// This gives six zero amounts in one currency, a neutral start for adding up with +.
	/// </summary>
	public static VoucherBasisSummation Zero(CurrencyCode currency)
	{
		return new VoucherBasisSummation(
			Money.Zero(currency), 
			Money.Zero(currency), 
			Money.Zero(currency), 
			Money.Zero(currency), 
			Money.Zero(currency), 
			Money.Zero(currency)); 
	}

	public void ValidateSummation()
	{
		// The first balance is payment = product-group incl. tax + order fee incl. tax. For
		// example, 125 = 125 + 0 passes.
		if (!PaymentMethodAmount.Equals(ProductGroupAmountInclTax + OrderFeeAmountInclTax, Money.EqualityMargin))
			throw new ArgumentException($"The summation must balance! {PaymentMethodAmount} does not equal {ProductGroupAmountInclTax + OrderFeeAmountInclTax}." +
				$"{Environment.NewLine}The values cannot differ more than the allowed margin of {Money.EqualityMargin}");

		// The second balance is payment = product-group excl. tax + order fee excl. tax + tax. For
		// example, 125 = 100 + 0 + 25 passes.
		if (!PaymentMethodAmount.Equals(ProductGroupAmountExclTax + OrderFeeAmountExclTax + TaxAmount, Money.EqualityMargin))
			throw new ArgumentException($"The summation must balance! {PaymentMethodAmount} does not equal {ProductGroupAmountExclTax + OrderFeeAmountExclTax + TaxAmount}." +
				$"{Environment.NewLine}The values cannot differ more than the allowed margin of {Money.EqualityMargin}");
	}

	public override VoucherBasisSummation CopyOf()
	{
		return new VoucherBasisSummation(PaymentMethodAmount.CopyOf(), ProductGroupAmountInclTax.CopyOf(), ProductGroupAmountExclTax.CopyOf(),
		OrderFeeAmountInclTax.CopyOf(), OrderFeeAmountExclTax.CopyOf(), TaxAmount.CopyOf());
	}

	public override string ToString()
	{
		// Only the payment amount appears in the text.
		return $"Summation Payment: {PaymentMethodAmount}";
	}

	public override bool Equals(object? obj)
	{
		var toCompare = obj as VoucherBasisSummation;
		if(toCompare == null) return false;

		// Each of the six fields is compared within Money.EqualityMargin rather than exactly. The
		// base == operator reaches this override through virtual Equals.
		return PaymentMethodAmount.Equals(toCompare.PaymentMethodAmount, Money.EqualityMargin) &&
		ProductGroupAmountInclTax.Equals(toCompare.ProductGroupAmountInclTax, Money.EqualityMargin) &&
		ProductGroupAmountExclTax.Equals(toCompare.ProductGroupAmountExclTax, Money.EqualityMargin) &&
		OrderFeeAmountInclTax.Equals(toCompare.OrderFeeAmountInclTax, Money.EqualityMargin) &&
		OrderFeeAmountExclTax.Equals(toCompare.OrderFeeAmountExclTax, Money.EqualityMargin) && 
		TaxAmount.Equals(toCompare.TaxAmount, Money.EqualityMargin);
	}
	/// <summary>
	/// The hash still comes from the base fold over the six components.
	/// </summary>
	public override int GetHashCode() => base.GetHashCode();

	protected override IEnumerable<object> GetEqualityComponents()
	{
		yield return PaymentMethodAmount;
		yield return ProductGroupAmountInclTax;
		yield return ProductGroupAmountExclTax;
		yield return OrderFeeAmountInclTax;
		yield return OrderFeeAmountExclTax;
		yield return TaxAmount;
	}
}
