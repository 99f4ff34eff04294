/*
 * Exercises the shared extension helpers with fixed inputs: text cleanup and hashing, decimal
 * sign, rounding and range checks, property lookup on dynamic and anonymous objects, enum template
 * keys, and choosing the relevant exception from an aggregate. The GUID test uses fresh random
 * GUIDs, so it checks properties that hold for any input rather than exact values.
 */
using System.Dynamic;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.Exceptions;
using Weltetor.Wildcat.Domain.Abstractions.Extensions;

namespace Weltetor.Wildcat.Domain.Abstractions.Tests.Core;

public class C15HelperExtensionsTests
{
    [Fact]
    public void String_helpers_clean_and_hash_text()
    {
        // Non-ASCII letters, the apostrophe and spaces are removed, while the underscore and
        // period are kept. With allowSpaces the spaces stay in place.
        Assert.Equal("sascaf_1.0x", "Åsa's café_1.0 x".StripSpecialCharacters());
        Assert.Equal("sas caf_1.0 x", "Åsa's café_1.0 x".StripSpecialCharacters(allowSpaces: true));
        // The plain space and the tilde are kept, but the tab, the newline and the arrow are
        // dropped.
        Assert.Equal("a bc~", "a b\t\nc→~".StripNonASCII());
        // The expected value is the standard SHA-256 digest of "abc", written as lowercase hex
        // with no separators.
        Assert.Equal("ba7816bf8f01cfea414140de5dae2223b00361a396177a9cb410ff61f20015ad", "abc".ToSHA256String());
        Assert.True(" \t".IsNullEmptyOrWhiteSpace());
        Assert.False(" x ".IsNullEmptyOrWhiteSpace());
    }

    [Fact]
    public void Decimal_helpers()
    {
        // Zero counts as neither positive nor negative.
        Assert.False(0m.IsPositive() || 0m.IsNegative());
        Assert.True(0.01m.IsPositive() && (-0.01m).IsNegative());
        // AbsRound takes the absolute value and then rounds. By default 2.5 becomes 2 (to even),
        // and with AwayFromZero it becomes 3. For -1.235, the absolute value 1.235 rounds to 1.24
        // because 4 is even.
        Assert.Equal(2m, (-2.5m).AbsRound(0));
        Assert.Equal(3m, (-2.5m).AbsRound(0, MidpointRounding.AwayFromZero));
        Assert.Equal(1.24m, (-1.235m).AbsRound(2));
        // The trailing zero in 1.230m does not count as a third decimal place.
        Assert.True(1.234m.HasMoreDecimalPlaces(2));
        Assert.False(1.230m.HasMoreDecimalPlaces(2));
        // Both bounds are inclusive.
        Assert.True(5m.IsBetweenOrEqual(5m, 10m) && 10m.IsBetweenOrEqual(5m, 10m));
        Assert.False(10.01m.IsBetweenOrEqual(5m, 10m));
    }

    [Fact]
    public void Guids_merge_and_come_from_numbers()
    {
        var a = Guid.NewGuid();
        var b = Guid.NewGuid();

        // MergeGuid is commutative, merging a GUID with itself gives Guid.Empty, Empty is the
        // identity, and merging b twice cancels out. These are the properties of exclusive-or.
        Assert.Equal(a.MergeGuid(b), b.MergeGuid(a));
        Assert.Equal(a.MergeGuid(b), Common.GuidUtils.MergeGuid(a, b));
        Assert.Equal(Guid.Empty, a.MergeGuid(a));
        Assert.Equal(a, a.MergeGuid(Guid.Empty).MergeGuid(b).MergeGuid(b));

        // For number 1 and second value 2, the number appears in the first group and the second
        // value in the fourth group. Equal inputs give equal GUIDs.
        Assert.Equal(Guid.Parse("00000001-0000-0000-0200-000000000000"), 1L.TryGetGuid(2));
        Assert.Equal(1L.TryGetGuid(2), 1L.TryGetGuid(2));
        // The default second value is not 1.
        Assert.NotEqual(1L.TryGetGuid(), 1L.TryGetGuid(1));
    }

    [Fact]
    public void Dynamic_and_template_key_helpers()
    {
        dynamic expando = new ExpandoObject();
        expando.Url = "x";

        // HasProperty works on an ExpandoObject and on an anonymous object alike.
        Assert.True(DynamicExtensions.HasProperty(expando, "Url"));
        Assert.False(DynamicExtensions.HasProperty(expando, "Key"));
        Assert.True(DynamicExtensions.HasProperty(new { Url = "x" }, "Url"));
        Assert.False(DynamicExtensions.HasProperty(new { Url = "x" }, "Key"));
        // The key is the enum type name, a hyphen, and the member name.
        Assert.Equal("EmailTemplateTypes-OrderRefundReceipt", EmailTemplateTypes.OrderRefundReceipt.GetEmailTemplateKey());
    }

    [Fact]
    public void Relevant_exception_prefers_cancel_then_custom_then_first()
    {
        var first = new InvalidOperationException();
        var custom = new BadRequestException("bad");
        var cancel = new TaskCanceledException();

        // A cancellation wins even when listed last. Otherwise the BadRequestException is chosen,
        // otherwise the first inner exception. A non-aggregate exception returns itself.
        Assert.Same(cancel, new AggregateException(first, custom, cancel).GetRelevantException());
        Assert.Same(custom, new AggregateException(first, custom).GetRelevantException());
        Assert.Same(first, new AggregateException(first, new ArgumentException()).GetRelevantException());
        Assert.Same(custom, new AggregateException(custom).GetRelevantException());
        Assert.Same(first, first.GetRelevantException());
        // IsCancel accepts the OperationCanceledException base type as well as
        // TaskCanceledException.
        Assert.True(new OperationCanceledException().IsCancel());
        Assert.False(first.IsCancel());
    }
}
