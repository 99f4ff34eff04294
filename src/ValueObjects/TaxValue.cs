/*
 * Holds a tax type and a percentage rate, limited to two decimals and the 0–99 range. It splits a
 * tax-inclusive amount into its net part and its tax part. The Money overloads work on the amount
 * and keep the input's currency code. No result is rounded.
 */
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using ProtoBuf;
using Newtonsoft.Json;
using Weltetor.Wildcat.Domain.Abstractions.Extensions;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

[ProtoContract]
public class TaxValue : ValueObject<TaxValue>
{
	[JsonConstructor]
	public TaxValue(TaxTypes type, decimal rate)
	{
		// The decimal-place check runs before the range check, so a rate such as 12.345 fails on
		// precision first.
		if (rate.HasMoreDecimalPlaces(2)) throw new ArgumentException("rate cannot contain more than two decimals.");
		if(!rate.IsBetweenOrEqual(Decimal.Zero,99)) throw new ArgumentException("rate must be between values 0-99");
		Type = type;
		Rate = rate;
	}

	private TaxValue() { }

	[ProtoMember(1)]
	public TaxTypes Type { get; private set; }

	[ProtoMember(2)]
	public decimal Rate { get; private set; }

	public override TaxValue CopyOf()
	{
		return new TaxValue(Type, Rate);
	}

	public Money GetAmountExclTax(Money inclTaxAmount)
	{
		if (inclTaxAmount == null) throw new ArgumentNullException(nameof(inclTaxAmount));

		// The net amount comes from the decimal overload, and the currency code is carried over
		// from the input.
		return new Money(GetAmountExclTax(inclTaxAmount.Amount), new CurrencyCode(inclTaxAmount.CurrencyCode));
	}

	public decimal GetAmountExclTax(decimal inclTaxAmount)
	{
		// The inclusive amount is divided by one plus the rate as a fraction. At a rate of 25, 125
		// / 1.25 = 100.
		return inclTaxAmount / (1 + (Rate / 100));
	}

	public Money GetTaxAmount(Money inclTaxAmount)
	{
		return new Money(GetTaxAmount(inclTaxAmount.Amount), new CurrencyCode(inclTaxAmount.CurrencyCode));
	}

	public decimal GetTaxAmount(decimal inclTaxAmount)
	{
		// The tax is the remainder after the net part. At a rate of 25, 125 - 100 = 25.
		return inclTaxAmount - GetAmountExclTax(inclTaxAmount);
	}

	public override string ToString()
	{
		// This gives the type followed by the rate, such as "Vat 25%" for a type named Vat.
		return $"{Type} {Rate}%";
	}

	protected override IEnumerable<object> GetEqualityComponents()
	{
		yield return Type;
		yield return Rate;
	}
}
