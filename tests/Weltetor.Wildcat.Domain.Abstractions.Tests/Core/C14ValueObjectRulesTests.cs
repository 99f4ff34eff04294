/*
 * Tests value-object rules: the pre-order life cycle, sort-position ordering and range, in-place
 * update of tip settings, and validating constructors. All rejected inputs sit in one theory data
 * set, so each runs as its own test row, and a separate test checks that the bounds themselves are
 * accepted.
 */
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

namespace Weltetor.Wildcat.Domain.Abstractions.Tests.Core;

public class C14ValueObjectRulesTests
{
    private static Money Sek(decimal amount) => new(amount, new CurrencyCode("SEK"));

    [Fact]
    public void Pre_order_is_activated_cancelled_and_moved_on()
    {
        // The info is changed in place; the copy taken first shows that Activate changes equality.
        var info = new PreOrderInfo("Lunch", 4, PreOrderStatuses.Created, null, null, null);
        var before = info.CopyOf();
        var start = DateTime.UtcNow;

        info.Activate();
        Assert.Equal(PreOrderStatuses.Activated, info.PreOrderStatus);
        Assert.InRange(info.ActivatedAt!.Value, start, DateTime.UtcNow);
        Assert.NotEqual(before, info);

        // A blank actor throws and leaves CanceledAt unset. A valid Cancel then records the actor
        // and the time but keeps the status at Activated.
        Assert.Throws<ArgumentException>(() => info.Cancel(" "));
        Assert.Null(info.CanceledAt);
        info.Cancel("waiter");
        Assert.Equal(("waiter", PreOrderStatuses.Activated), (info.CancelActor, info.PreOrderStatus));
        Assert.InRange(info.CanceledAt!.Value, start, DateTime.UtcNow);

        // SetPreOrderStatus overwrites the status directly.
        info.SetPreOrderStatus(PreOrderStatuses.Rejected);
        Assert.Equal(PreOrderStatuses.Rejected, info.PreOrderStatus);
    }

    [Fact]
    public void Sort_positions_compare_and_sort()
    {
        Assert.True(SortPosition.Two > SortPosition.One);
        Assert.True(SortPosition.One < SortPosition.Two);
        Assert.True(SortPosition.Two >= new SortPosition(2));
        Assert.True(SortPosition.Two <= new SortPosition(2L));
        Assert.False(SortPosition.Three <= SortPosition.Two);
        // The comparison operators throw on null on either side, but CompareTo(null) returns 1 and
        // CompareTo with a non-position argument throws.
        Assert.Throws<ArgumentException>(() => SortPosition.One > null);
        Assert.Throws<ArgumentException>(() => null <= SortPosition.One);
        Assert.Equal(1, SortPosition.Zero.CompareTo(null));
        Assert.Throws<ArgumentException>(() => SortPosition.Zero.CompareTo(3));

        var sorted = new List<SortPosition> { SortPosition.Five, SortPosition.Zero, SortPosition.Three };
        sorted.Sort();
        Assert.Equal(new[] { 0, 3, 5 }, sorted.Select(p => p.Position));
        // A null int gives position 0.
        Assert.Equal(0, new SortPosition((int?)null).Position);
        Assert.Equal(SortPosition.Four.GetHashCode(), new SortPosition(4).GetHashCode());
        Assert.Throws<ArgumentOutOfRangeException>(() => new SortPosition(-1));
        Assert.Throws<ArgumentOutOfRangeException>(() => new SortPosition(-1L));
        // Negative values and 3000000000, which is beyond int.MaxValue, are rejected.
        Assert.Throws<ArgumentOutOfRangeException>(() => new SortPosition(3000000000L));
    }

    [Fact]
    public void Tip_settings_update_in_place()
    {
        var settings = new TipSettings(ShowTipAs.AddedToPaymentAmount, ReduceAmountOn.Cash);
        var other = new TipSettings(ShowTipAs.SeperateTipPayment, ReduceAmountOn.TipPayment);

        // After Update the two settings compare equal.
        settings.Update(other);

        Assert.Equal(other, settings);
    }

    /// <summary>
    /// Each delegate builds one invalid value.
    /// </summary>
    public static TheoryData<Action> Rejected => new()
    {
        () => new GridPosition(-1, 0),
        () => new GridPosition(0, -1),
        () => new Size(0, 1, 1),
        () => new Size(1, 0, 1),
        () => new Size(1, 1, -1),
        () => new PercentValue(101),
        () => new PercentValue(-1),
        () => new PercentValue(1.01m),
        () => new Unit(" ", UnitTypes.Pieces),
        () => new StorageInformation(4, null),
        () => new TaxValue(TaxTypes.VAT, 12.345m),
        () => new TaxValue(TaxTypes.VAT, 99.01m),
        () => new TaxValue(TaxTypes.VAT, -1m),
        () => new FeeValue(" ", Sek(1), Sek(1)),
        () => new FeeValue("Fee", null, Sek(1)),
        () => new FeeValue("Fee", Sek(1), null),
        () => new Name(" "),
        () => new Name(null),
        () => new EmailAddress("not-an-email"),
        () => new EmailAddress("Ann <ann@example.com>"),
    };

    [Theory]
    [MemberData(nameof(Rejected))]
    public void Validating_constructors_reject_bad_input(Action create)
    {
        // ThrowsAny also accepts subclasses such as ArgumentOutOfRangeException.
        Assert.ThrowsAny<ArgumentException>(create);
    }

    [Fact]
    public void Validating_constructors_accept_the_bounds()
    {
        // PercentValue is stored as a fraction: 25 and 0.25 give the same value, and 100 gives 1.
        Assert.Equal(new PercentValue(0.25m), new PercentValue(25));
        Assert.Equal(1m, new PercentValue(100).Value);
        // Tax rates from 0 to 99 are accepted, while 99.01, negative rates and three decimals are
        // rejected.
        Assert.Equal(99m, new TaxValue(TaxTypes.VAT, 99m).Rate);
        Assert.Equal(0m, new TaxValue(TaxTypes.VAT, 0m).Rate);
        // FeeValue equality ignores the second amount, 8 against 9, but not the first, 10 against
        // 11.
        Assert.Equal(new FeeValue("Fee", Sek(10), Sek(8)), new FeeValue("Fee", Sek(10), Sek(9)));
        Assert.NotEqual(new FeeValue("Fee", Sek(10), Sek(8)), new FeeValue("Fee", Sek(11), Sek(8)));
        Assert.True(EmailAddress.IsValidEmail("ann@example.com"));
        Assert.False(EmailAddress.IsValidEmail(" "));
    }
}
