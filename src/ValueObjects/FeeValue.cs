using Weltetor.Wildcat.Domain.Abstractions.Extensions;
using ProtoBuf;
using System;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects
{
    /// <summary>
    /// Represents a fee <br />
    /// Please remark that the amounts of fees are ALWAYS given in epayment currency
    /// </summary>
    [ProtoContract]
    public class FeeValue : ValueObject<FeeValue>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name"></param>
        /// <param name="amountInclTax"></param>
        /// <param name="amountExclTax"></param>
        public FeeValue(string name, Money amountInclTax, Money amountExclTax)
        {
            // Whitespace-only names are rejected along with null and empty, so every constructed
            // fee has a readable name.
            if (name.IsNullEmptyOrWhiteSpace()) throw new ArgumentException("The name cannot not be null, empty or white space string!");
            Name = name;
            // Both amounts are required. Copying and equality dereference them, so a null amount
            // would fail later instead of here.
            AmountInclTax = amountInclTax ?? throw new ArgumentNullException(nameof(amountInclTax));
            AmountExclTax = amountExclTax ?? throw new ArgumentNullException(nameof(amountExclTax));
        }

        /// <summary>
        /// Serializers reach this constructor without validation, so a deserialized fee can carry
        /// values the public constructor would refuse.
        /// </summary>
        private FeeValue()
        {
            // Required for proto buffers
        }

        /// <summary>
        /// Reports the name of the fee.
        /// </summary>
        [ProtoMember(1)]
        public string Name { get; private set; }

        /// <summary>
        /// Reports a cost that is included taxes. <br/>
        /// Fee amounts is always given in epayment currency.
        /// </summary>
        [ProtoMember(2)]
        public Money AmountInclTax { get; private set; }

        /// <summary>
        /// Reports a cost that is excluded taxes<br />
        ///  Fee amounts is always given in epayment currency
        /// </summary>
        [ProtoMember(3)]
        public Money AmountExclTax { get; private set; }

        /// <summary>
        /// Each amount is copied through its own CopyOf, so the new fee does not share Money
        /// instances with this one.
        /// </summary>
        public override FeeValue CopyOf() => new FeeValue(Name, AmountInclTax.CopyOf(), AmountExclTax.CopyOf());

        protected override System.Collections.Generic.IEnumerable<object> GetEqualityComponents()
        {
            // Only the name and the tax-inclusive amount take part in equality. Two fees that
            // differ only in the tax-exclusive amount compare equal.
            yield return Name;
            yield return AmountInclTax;
        }
    }
}
