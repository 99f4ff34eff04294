using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

/// <summary>
/// An amount in a currency. An unknown currency combines with any currency, so Zero() can seed a
/// sum; two different known currencies cannot be combined.
/// </summary>
[ProtoContract]
public class Money : ValueObject<Money>
{
    public Money(decimal amount, CurrencyCode currencyCode)
    {
        Amount = amount;
        CurrencyCode = currencyCode?.Code ?? ValueObjects.CurrencyCode.Unknown.Code;
    }

    /// <summary>
    /// JSON carries CurrencyCode as a string, so JSON reads it through this constructor.
    /// </summary>
    [JsonConstructor]
    private Money(decimal amount, string currencyCode) : this(amount, new CurrencyCode(currencyCode))
    {
    }

    private Money() { }

    /// <summary>
    /// The largest difference at which two amounts still count as equal in Equals(Money, decimal).
    /// </summary>
    public static decimal EqualityMargin => 0.01m;

    [ProtoMember(1)]
    public decimal Amount { get; private set; }

    [ProtoMember(2)]
    public string CurrencyCode { get; private set; }

    [JsonIgnore]
    public bool IsZeroAmount => Amount == 0m;

    public static Money Zero() => Zero(ValueObjects.CurrencyCode.Unknown);

    public static Money Zero(string currencyCode) => new Money(0m, new CurrencyCode(currencyCode));

    public static Money Zero(CurrencyCode currencyCode) => new Money(0m, currencyCode);

    public static Money operator +(Money a, Money b) => new Money(a.Amount + b.Amount, CombinedCurrency(a, b));

    public static Money operator -(Money a, Money b) => new Money(a.Amount - b.Amount, CombinedCurrency(a, b));

    public Money Abs() => new Money(Math.Abs(Amount), new CurrencyCode(CurrencyCode));

    public Money FlipAmount() => new Money(-Amount, new CurrencyCode(CurrencyCode));

    /// <summary>
    /// Equal when the currencies match and the amounts differ by no more than the margin.
    /// </summary>
    public bool Equals(Money other, decimal margin)
    {
        return other is not null && CurrencyCode == other.CurrencyCode && Math.Abs(Amount - other.Amount) <= margin;
    }

    public override Money CopyOf() => new Money(Amount, new CurrencyCode(CurrencyCode));

    public override string ToString() => $"{ToStringWithoutCurrency()} {CurrencyCode}".TrimEnd();

    public string ToStringWithoutCurrency() => Amount.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);

    protected override IEnumerable<object> GetEqualityComponents()
    {
        yield return Amount;
        yield return CurrencyCode;
    }

    private static CurrencyCode CombinedCurrency(Money a, Money b)
    {
        var unknown = ValueObjects.CurrencyCode.Unknown.Code;
        if (a.CurrencyCode == unknown) return new CurrencyCode(b.CurrencyCode);
        if (b.CurrencyCode == unknown || a.CurrencyCode == b.CurrencyCode) return new CurrencyCode(a.CurrencyCode);
        throw new InvalidOperationException($"Cannot combine {a.CurrencyCode} with {b.CurrencyCode}");
    }
}
