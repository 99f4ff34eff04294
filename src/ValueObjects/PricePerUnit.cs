/*
 * Holds a price made of a unit part and an additional part, both Money, written as protobuf fields
 * 1 and 2 and read from JSON through the two-argument constructor. Addition and subtraction work
 * part by part. When one operand is null, the result is built from the other operand, and two
 * nulls throw. Equality comes from the two prices yielded by GetEqualityComponents. Both string
 * forms leave out the additional part when it is null or equal to zero in its own currency.
 */
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

[ProtoContract]
public class PricePerUnit : ValueObject<PricePerUnit>
{
    [JsonConstructor]
    public PricePerUnit(Money unitPrice, Money additionalPrice)
    {
        UnitPrice = unitPrice;
        AdditionalPrice = additionalPrice;
    }

    /// <summary>
    /// Leaves both prices null; serializers use this constructor to make an instance and then set
    /// the properties.
    /// </summary>
    private PricePerUnit() { }

    [ProtoMember(1)]
    public Money UnitPrice { get; private set; }

    [ProtoMember(2)]
    public Money AdditionalPrice { get; private set; }

    /// <summary>
    /// Kept out of JSON because it is derived; it is true only when both parts are zero.
    /// </summary>
    [JsonIgnore] public bool IsZeroAmount => UnitPrice.IsZeroAmount && AdditionalPrice.IsZeroAmount;

    public static PricePerUnit operator +(PricePerUnit a, PricePerUnit b)
    {
        if (b == null && a == null)
        {
            throw new ArgumentNullException("Both values a and b cannot be null");
        }

        if (a == null)
        {
            return b.CopyOf();
        }

        if (b == null)
        {
            return a.CopyOf();
        }

        return new PricePerUnit(a.UnitPrice + b.UnitPrice, a.AdditionalPrice + b.AdditionalPrice);
    }

    public static PricePerUnit operator -(PricePerUnit a, PricePerUnit b)
    {
        if (b == null && a == null)
        {
            throw new ArgumentNullException("Both values a and b cannot be null");
        }

        if (a == null)
        {
            // With no left operand, the result is b negated part by part, keeping each currency;
            // for example, null minus (10 + 2) gives -10 + -2.
            return new PricePerUnit(new Money(b.UnitPrice.Amount * -1, new CurrencyCode(b.UnitPrice.CurrencyCode)),
                new Money(b.AdditionalPrice.Amount * -1, new CurrencyCode(b.AdditionalPrice.CurrencyCode)));
        }

        if (b == null)
        {
            return a.CopyOf();
        }

        return new PricePerUnit(a.UnitPrice - b.UnitPrice, a.AdditionalPrice - b.AdditionalPrice);
    }

    public static PricePerUnit Zero(string currencyCode)
    {
        return new PricePerUnit(Money.Zero(currencyCode), Money.Zero(currencyCode));
    }

    public static PricePerUnit Zero(CurrencyCode currencyCode)
    {
        return new PricePerUnit(Money.Zero(currencyCode.CopyOf()), Money.Zero(currencyCode.CopyOf()));
    }

    public static PricePerUnit Zero()
    {
        return new PricePerUnit(Money.Zero(), Money.Zero());
    }

    public override PricePerUnit? CopyOf()
    {
        // Null is returned only when both parts are missing.
        if (UnitPrice is null && AdditionalPrice is null)
        {
            return null;
        }

        return new PricePerUnit(UnitPrice.CopyOf(), AdditionalPrice.CopyOf());
    }

    public override string ToString()
    {
        // With a zero additional part, only the unit price is printed; otherwise the output reads
        // "unit + additional".
        if (AdditionalPrice is null || AdditionalPrice == Money.Zero(AdditionalPrice.CurrencyCode))
        {
            return UnitPrice.ToString();
        }

        return $"{UnitPrice} + {AdditionalPrice}";
    }

    public string ToStringWithoutCurrency()
    {
        if (AdditionalPrice is null || AdditionalPrice == Money.Zero(AdditionalPrice.CurrencyCode))
        {
            return UnitPrice.ToStringWithoutCurrency();
        }

        return UnitPrice.ToStringWithoutCurrency() + " + " + AdditionalPrice.ToStringWithoutCurrency();
    }

    protected override IEnumerable<object> GetEqualityComponents()
    {
        yield return UnitPrice;
        yield return AdditionalPrice;
    }
}
