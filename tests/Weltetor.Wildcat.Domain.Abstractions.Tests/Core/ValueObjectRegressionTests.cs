/*
 * Regression checks on several value objects. They cover null ordering of Quantity, value equality
 * of printing output items and how replacement finds them, and the independence of a copied Print.
 * They also cover latest-date selection in MaxCoalesceUtcNow and protobuf round trips of a derived
 * sales location.
 */
using ProtoBuf;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.Extensions;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects.Printing;
using OldPrinting = Weltetor.Wildcat.Domain.Abstractions.Models.Printing;

namespace Weltetor.Wildcat.Domain.Abstractions.Tests.Core;

public class ValueObjectRegressionTests
{
    [Fact]
    public void GreaterOrEqualTreatsNullAsBelowAnyQuantity()
    {
        // A null quantity ranks below any quantity, so the operator gives false with null on the
        // left and true with null on the right instead of throwing.
        Quantity none = null;
        Assert.False(none >= Quantity.Five);
        Assert.True(Quantity.Five >= none);
    }

    [Fact]
    public void NewLineAndSeparatorDifferSoReplaceHitsTheSeparator()
    {
        // Neither output type carries data, so only a type-aware equality keeps them apart;
        // ReplaceOutputItem relies on that to leave the leading new line alone and replace only
        // the separator.
        Assert.NotEqual<OldPrinting.OutputBase>(new OldPrinting.OutputNewLine(), new OldPrinting.OutputSeparator());

        var print = new Print("receipt");
        print.NewLine();
        print.Separator();
        print.ReplaceOutputItem(new OutputSeparator(), new OutputText("x"));

        Assert.IsType<OutputNewLine>(print.Output.First());
        Assert.IsType<OutputText>(print.Output.Last());
    }

    [Fact]
    public void PrintCopyHasItsOwnOutputList()
    {
        var print = new Print("receipt");
        print.Text("a");

        // The copy gets its own output list, so appending to it leaves the original with its
        // single item.
        var copy = print.CopyOf();
        copy.NewLine();

        Assert.Single(print.Output);
        Assert.Equal(2, copy.Output.Count);
    }

    [Fact]
    public void MaxCoalesceUtcNowWithNullStartTakesLatestValue()
    {
        var earlier = new DateTime(2024, 3, 1, 8, 0, 0, DateTimeKind.Utc);
        var later = earlier.AddHours(5);
        DateTime? start = null;

        // With a null start the values are compared and the latest wins; null entries are skipped
        // and argument order does not matter.
        Assert.Equal(later, start.MaxCoalesceUtcNow(null, earlier, later));
        Assert.Equal(later, start.MaxCoalesceUtcNow(later, earlier));
    }

    [Fact]
    public void SalesLocationWithNameKeepsIdAndTypeOverProtobuf()
    {
        var location = new SalesLocationInfoWithName(Guid.NewGuid(), SalesLocationTypes.Table, "Table 4");

        using var asDerived = new MemoryStream();
        Serializer.Serialize(asDerived, location);
        asDerived.Position = 0;
        Assert.Equal(location, Serializer.Deserialize<SalesLocationInfoWithName>(asDerived));

        using var asBase = new MemoryStream();
        // Serializing through the base type must still carry the id and type, so the result
        // compares equal under SalesLocationInfo.
        Serializer.Serialize<SalesLocationInfo>(asBase, location);
        asBase.Position = 0;
        Assert.Equal<SalesLocationInfo>(location, Serializer.Deserialize<SalesLocationInfo>(asBase));
    }
}
