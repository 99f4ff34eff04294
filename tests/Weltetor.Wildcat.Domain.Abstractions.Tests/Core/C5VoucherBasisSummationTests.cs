/*
 * Checks VoucherBasisSummation, which bundles the payment amount, product and fee amounts with and
 * without tax, and the tax amount. The tests cover field-by-field addition and subtraction,
 * balance validation within a margin, currency checks at construction, and null operands.
 */
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

namespace Weltetor.Wildcat.Domain.Abstractions.Tests.Core;

public class C5VoucherBasisSummationTests
{
    private static Money Sek(decimal amount) => new(amount, new CurrencyCode("SEK"));

    private static VoucherBasisSummation V(decimal payment, decimal productIncl, decimal productExcl, decimal feeIncl, decimal feeExcl, decimal tax) =>
        new(Sek(payment), Sek(productIncl), Sek(productExcl), Sek(feeIncl), Sek(feeExcl), Sek(tax));

    [Fact]
    public void Summations_add_up_from_zero_and_subtract()
    {
        var voucher = V(125m, 100m, 80m, 25m, 20m, 25m);

        // Starting from a SEK zero, each field is summed separately, and subtracting one voucher
        // gives it back.
        var total = VoucherBasisSummation.Zero(new CurrencyCode("SEK")) + voucher + voucher;

        Assert.Equal(V(250m, 200m, 160m, 50m, 40m, 50m), total);
        Assert.Equal(Sek(250m), total.PaymentMethodAmount);
        Assert.Equal(Sek(50m), total.TaxAmount);
        Assert.Equal(voucher, total - voucher);
        total.ValidateSummation();
        (total - voucher).ValidateSummation();
    }

    /// <summary>
    /// In the balanced row, the payment of 125 equals product 100 plus fee 25, and 80 plus 20 net
    /// plus 25 tax also gives 125. A 0.01 gap in the payment still passes, 0.02 does not, and
    /// lowering the fee or the tax by 1 fails.
    /// </summary>
    [Theory]
    [InlineData(125, 100, 80, 25, 20, 25, true)]
    [InlineData(125.01, 100, 80, 25, 20, 25, true)]
    [InlineData(125.02, 100, 80, 25, 20, 25, false)]
    [InlineData(125, 100, 80, 24, 20, 25, false)]
    [InlineData(125, 100, 80, 25, 20, 24, false)]
    public void ValidateSummation_balances_gross_and_net_within_the_margin(double payment, double productIncl, double productExcl, double feeIncl, double feeExcl, double tax, bool balances)
    {
        // Attribute arguments cannot be decimal, so the rows use double and are cast here.
        var voucher = V((decimal)payment, (decimal)productIncl, (decimal)productExcl, (decimal)feeIncl, (decimal)feeExcl, (decimal)tax);

        var error = Record.Exception(voucher.ValidateSummation);

        if (balances) Assert.Null(error);
        else Assert.IsType<ArgumentException>(error);
    }

    [Fact]
    public void Currencies_cannot_mix_and_null_operands_count_as_zero()
    {
        var eur = new Money(1m, new CurrencyCode("EUR"));
        // A EUR field among SEK fields is refused at construction with ArgumentException. An
        // unknown-currency zero is accepted.
        Assert.Throws<ArgumentException>(() => new VoucherBasisSummation(Sek(1m), eur, Sek(1m), Sek(0m), Sek(0m), Sek(0m)));
        var withUnknown = new VoucherBasisSummation(Sek(1m), Money.Zero(), Sek(1m), Sek(0m), Sek(0m), Sek(0m));
        Assert.Equal(Sek(1m), withUnknown.PaymentMethodAmount);

        VoucherBasisSummation none = null;
        var voucher = V(125m, 100m, 80m, 25m, 20m, 25m);
        // A single null operand returns the other side, negated when null is on the left of the
        // minus. Two nulls throw.
        Assert.Equal(V(-125m, -100m, -80m, -25m, -20m, -25m), none - voucher);
        Assert.Equal(voucher, voucher - none);
        Assert.Equal(voucher, none + voucher);
        Assert.Throws<ArgumentNullException>(() => none + none);
        Assert.Throws<ArgumentNullException>(() => none - none);
    }
}
