/*
 * Pairs a Money amount with a decimal tax rate as a value object, built by Newtonsoft.Json through
 * its constructor and by protobuf through members 1 and 2.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

[ProtoContract]
public class MoneyWithTaxRate : ValueObject<MoneyWithTaxRate>
{
    [JsonConstructor]
    public MoneyWithTaxRate(decimal taxRate, Money amount)
    {
        TaxRate = taxRate;
        Amount = amount;
    }

    private MoneyWithTaxRate() { }
    
    [ProtoMember(1)]
    public Money Amount { get; set; } = null!;
    
    [ProtoMember(2)]
    public decimal TaxRate { get; set; }

    public bool MatchesRate(MoneyWithTaxRate taxAmount)
    {
        // Compares rate and currency but not the sum, so 10 EUR at 0.19 matches 5 EUR at 0.19.
        return TaxRate == taxAmount.TaxRate && Amount.CurrencyCode == taxAmount.Amount.CurrencyCode;
    }

    public MoneyWithTaxRate Abs()
    {
        return new MoneyWithTaxRate(TaxRate, Amount.Abs());
    }

    public override MoneyWithTaxRate CopyOf()
    {
        // Passes along the same Money instance that this object holds.
        return new MoneyWithTaxRate(TaxRate, Amount);
    }

    protected override IEnumerable<object> GetEqualityComponents()
    {
        // Equality uses the full amount and the rate, which is stricter than MatchesRate.
        yield return Amount;
        yield return TaxRate;
    }
}
