/*
 * Checks that value objects and DTOs compare by their components. Every sample survives a protobuf
 * deep clone and a JSON round trip and still equals the original. Equality operators and hash
 * codes follow the components, and CopyOf gives equal instances that share no parts.
 */
using Newtonsoft.Json;
using ProtoBuf.Meta;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

namespace Weltetor.Wildcat.Domain.Abstractions.Tests.Core;

public class C17ValueEqualityTests
{
    private static Money Sek(decimal amount) => new(amount, new CurrencyCode("SEK"));

    private static TaxAmounts Taxes(params decimal[] rates) =>
        new(rates.Select(r => new TaxValue(TaxTypes.VAT, r)).ToList());

    /// <summary>
    /// A minimal Dto subclass: equality comes only from the two yielded components, and CopyOf
    /// copies each component separately.
    /// </summary>
    private class PriceDto(Name name, Money price) : Dto<PriceDto>
    {
        public Name Name { get; } = name;
        public Money Price { get; } = price;
        public override PriceDto CopyOf() => new(Name.CopyOf(), Price.CopyOf());
        protected override IEnumerable<object> GetEqualityComponents()
        {
            yield return Name;
            yield return Price;
        }
    }

    /// <summary>
    /// One instance of each serializable value type. The samples include null optional fields and a
    /// negative amount, so those states must round-trip too.
    /// </summary>
    public static TheoryData<object> Carried => new()
    {
        Sek(12.5m),
        Money.Zero(),
        new FeeValue("Service", Sek(125m), Sek(100m)),
        new MoneyWithTaxRate(25m, Sek(-5m)),
        new Quantity(1.25m),
        new PricePerUnit(Sek(10m), Sek(2m)),
        new VoucherBasisSummation(Sek(125m), Sek(100m), Sek(80m), Sek(25m), Sek(20m), Sek(25m)),
        new PersonalName("Ann", "Berg"),
        new GeneralAddress("Storgatan 1", null, "111 22", "Stockholm"),
        new SalesLocationInfo(Guid.NewGuid(), SalesLocationTypes.Table),
        new PreOrderInfo("Lunch", 4, PreOrderStatuses.Activated, new DateTime(2024, 5, 1, 11, 0, 0, DateTimeKind.Utc), null, null),
        new StorageInformation(4, new Size(10, 20, 30)),
        new TelephoneNumber("+46701234567"),
        new LanguageCode("sv-SE"),
        new Name("Kim"),
        new EmailAddress("kim@example.com"),
        new TaxValue(TaxTypes.SalesTax, 12.5m),
        new ServiceTime(new DateTime(2024, 5, 1, 11, 30, 0, DateTimeKind.Utc)),
        new TOpenHourDefinition(OpeningHoursStates.Closed, DayOfWeekTypes.Weekend, TPeriod.Infinity,
            new TTimePeriod(new TimeOnly(22, 30), TimeSpan.FromHours(3))),
        new SerialPort(3),
        SortPosition.Three,
        Taxes(25m, 12m),
    };

    [Theory]
    [MemberData(nameof(Carried))]
    public void Value_objects_round_trip_through_protobuf_and_json(object value)
    {
        // The value is typed as object, so JSON deserializes into value.GetType() explicitly.
        var fromProto = RuntimeTypeModel.Default.DeepClone(value);
        var fromJson = JsonConvert.DeserializeObject(JsonConvert.SerializeObject(value), value.GetType());

        Assert.True(value.Equals(fromProto), $"protobuf: {value.GetType().Name}");
        Assert.True(value.Equals(fromJson), $"json: {value.GetType().Name}");
    }

    [Fact]
    public void Equality_hash_and_operators_follow_the_components()
    {
        // The operators accept null on either side without throwing.
        Money none = null;

        Assert.True(Sek(10m) == Sek(10m));
        Assert.True(Sek(10m) != new Money(10m, new CurrencyCode("EUR")));
        Assert.True(none == null);
        Assert.False(Sek(10m) == none);
        // A CurrencyCode is never equal to a plain string holding the same code.
        Assert.False(new CurrencyCode("SEK").Equals("SEK"));
        // 10m and 10.0m differ in scale but must hash alike.
        Assert.Equal(Sek(10m).GetHashCode(), Sek(10.0m).GetHashCode());
        // The expected hash is (23 + hash of amount) * 23 + hash of code, computed unchecked so
        // that overflow wraps around.
        Assert.Equal(unchecked((23 + 10m.GetHashCode()) * 23 + "SEK".GetHashCode()), Sek(10m).GetHashCode());
        // TaxAmounts equality depends on both the order and the count of its tax values.
        Assert.False(Taxes(25m, 12m).Equals(Taxes(12m, 25m)));
        Assert.False(Taxes(25m).Equals(Taxes(25m, 25m)));
    }

    [Fact]
    public void Copies_are_equal_but_not_shared()
    {
        var taxes = Taxes(25m, 12m);
        var copy = taxes.CopyOf();

        Assert.True(taxes.Equals(copy));
        // The copy holds new TaxValue instances, not the original ones.
        Assert.NotSame(taxes.First(), copy.First());
        Assert.Equal(Sek(3m), ((IValueObject)Sek(3m)).CopyOf());

        var dto = new PriceDto(new Name("Coffee"), Sek(30m));
        var dtoCopy = dto.CopyOf();
        Assert.IsAssignableFrom<IDto>(dto);
        Assert.Equal(dto, dtoCopy);
        Assert.NotSame(dto.Price, dtoCopy.Price);
        // Changing the first component alone breaks equality.
        Assert.NotEqual(dto, new PriceDto(new Name("Tea"), Sek(30m)));
    }
}
