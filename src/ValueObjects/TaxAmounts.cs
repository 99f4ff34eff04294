/*
 * Holds a set of tax values and splits a tax-inclusive amount into its net part and its tax part.
 * GetTaxAmount is derived from GetAmountExclTax, which subtracts every tax's share of the gross
 * amount. Count, enumeration and equality all read the same TaxValues collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Weltetor.Wildcat.Domain.Abstractions.Exceptions;
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects
{
	/// <summary>
	/// IgnoreListHandling makes protobuf-net serialize this as a message with TaxValues as a
	/// member, not as a plain list.
	/// </summary>
	[ProtoContract(IgnoreListHandling = true)]
	public class TaxAmounts : ValueObject<TaxAmounts>, IReadOnlyCollection<TaxValue>
	{
		public TaxAmounts(IReadOnlyCollection<TaxValue> taxValues)
		{
			TaxValues = taxValues ?? throw new ArgumentNullException(nameof(taxValues));
		}
		[JsonConstructor]
		public TaxAmounts(IEnumerable<TaxValue> taxValues)
		{
			TaxValues = taxValues?.ToList();
		}
		private TaxAmounts()
		{
		}

		[ProtoMember(1)]
		public IReadOnlyCollection<TaxValue> TaxValues { get; private set; }

		[JsonIgnore]
		public int Count
		{
			get { return TaxValues.Count; }
		}

		public Money GetTaxAmount(Money amountInclTax, bool isTaxMandatory = true)
		{
			if (amountInclTax == null)
			{
				throw new ArgumentNullException(nameof(amountInclTax));
			}

			if (isTaxMandatory)
			{
				if (!TaxValues.Any(i => i != default))
				{
					throw new BadRequestException(TaxAmountsErrorCodes.MissingMandatoryTaxValues, "At least one valid tax is needed!");
				}
			}

			// Derives the tax as gross minus net, so both methods stay consistent.
			return amountInclTax - GetAmountExclTax(amountInclTax, isTaxMandatory);
		}

		public Money GetAmountExclTax(Money amountInclTax, bool isTaxMandatory = true)
		{
			if (amountInclTax == null)
			{
				throw new ArgumentNullException(nameof(amountInclTax));
			}

			if (isTaxMandatory)
			{
				if (TaxValues.All(i => i == default))
				{
					throw new BadRequestException(TaxAmountsErrorCodes.MissingMandatoryTaxValues, "At least one valid tax is needed!");
				}
			}

			// Each tax is computed from the same gross amount, not one after another. For example,
			// gross 120 with taxes returning 10 and 5 gives a net of 105.
			var amountExclTax = amountInclTax.Amount - TaxValues.Sum(i => i.GetTaxAmount(amountInclTax).Amount);
			return new Money(amountExclTax, new CurrencyCode(amountInclTax.CurrencyCode));
		}

		/// <summary>
		/// Uses the taxes passed in rather than TaxValues, and yields lazily.
		/// </summary>
		public IEnumerable<MoneyWithTaxRate> GetIndividualTaxes(Money amountInclTax, IEnumerable<TaxValue> taxes)
		{
			foreach (var tax in taxes)
			{
				yield return new MoneyWithTaxRate(tax.Rate, tax.GetTaxAmount(amountInclTax));
			}
		}

		public override TaxAmounts CopyOf()
		{
			var items = new TaxValue[TaxValues.Count];
			var index = 0;
			foreach (var tax in TaxValues)
			{
				// Copies each value so the new instance shares no TaxValue objects with this one.
				items[index++] = tax.CopyOf();
			}

			return new TaxAmounts(items);
		}

		public IEnumerator<TaxValue> GetEnumerator()
		{
			foreach (var tax in TaxValues)
			{
				yield return tax;
			}
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		protected override IEnumerable<object> GetEqualityComponents()
		{
			// Equality is order-sensitive: the count comes first, then each tax in sequence.
			yield return TaxValues.Count;
			foreach (var tax in TaxValues)
			{
				yield return tax;
			}
		}
	}
}
