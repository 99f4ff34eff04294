/*
 * Checks two print-job models. The value-object Print is built through fluent calls, round-tripped
 * through JSON, where a converter picks each item's type from its OutputType, and through
 * protobuf, then edited with add, insert and replace. The queue-model Print adds a required job id
 * that takes part in equality.
 */
using Newtonsoft.Json;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects.Printing;
using QueuePrint = Weltetor.Wildcat.Domain.Abstractions.Models.Printing;

namespace Weltetor.Wildcat.Domain.Abstractions.Tests.Core;

public class C13PrintTests
{
    [Fact]
    public void Print_job_survives_json_through_output_base_converter()
    {
        var print = new Print("Receipt").SetOpenCashBox(true).SetMakeBuzzerSound(true);
        // The text holds a Unicode minus sign; after the JSON round trip the test expects a plain
        // hyphen.
        print.Text("Total −5").SetStyle(Styles.Bold).SetAlignment(Alignments.Right).SetIsEndOfLine(false);
        print.NewLine();
        print.Separator();
        print.Image(new byte[] { 1, 2, 3 }).SetWidthRatio(0.5m);

        var back = JsonConvert.DeserializeObject<Print>(JsonConvert.SerializeObject(print));

        // Equality alone would not show the item types or the flags it ignores, so types, text,
        // image bytes and ToString are checked as well.
        Assert.Equal(print, back);
        Assert.Equal(new[] { typeof(OutputText), typeof(OutputNewLine), typeof(OutputSeparator), typeof(OutputImage) },
            back.Output.Select(o => o.GetType()));
        var text = (OutputText)back.Output.First();
        Assert.Equal(("Total -5", false), (text.Text, text.IsEndOfLine));
        Assert.Equal(new byte[] { 1, 2, 3 }, ((OutputImage)back.Output.Last()).Image);
        Assert.Equal("Receipt", back.ToString());
    }

    [Fact]
    public void Print_job_survives_protobuf_with_item_types()
    {
        var print = new Print("Receipt").SetOpenCashBox(true);
        print.Text("Total").SetIsEndOfLine(false);
        print.Separator();
        print.Image("AQID").SetWidthRatio(0.5m);

        // The protobuf copy must keep each item's concrete subtype, and its output list must still
        // accept new items.
        var back = ProtoBuf.Serializer.DeepClone(print);

        Assert.Equal(print, back);
        // IsEndOfLine is compared per item because Print equality does not see it on text items.
        Assert.Equal(print.Output.Select(o => (o.GetType(), o.OutputType, o.IsEndOfLine)),
            back.Output.Select(o => (o.GetType(), o.OutputType, o.IsEndOfLine)));
        back.NewLine();
        Assert.Equal(4, back.Output.Count);
    }

    [Fact]
    public void Items_are_added_inserted_and_replaced_in_order()
    {
        var print = new Print("Kitchen");
        print.Text("a");
        // The two NewLine calls, with counts zero and two, leave two empty-string items in total
        // in the expected result.
        print.NewLine(0);
        print.NewLine(2);
        print.Add(new OutputText("c")).AddRange(new[] { new OutputText("d"), new OutputText("a") });
        print.Insert(1, new OutputText("b")).InsertRange(0, new[] { new OutputText("start") });
        // Only the first item equal to "a" is replaced, so the trailing "a" stays; an absent
        // target and a null replacement both leave the list unchanged.
        print.ReplaceOutputItem(new OutputText("a"), new OutputText("A"));
        print.ReplaceOutputItem(new OutputText("missing"), new OutputText("x"));
        print.ReplaceOutputItem(new OutputText("c"), null);

        Assert.Equal(new[] { "start", "A", "b", "", "", "c", "d", "a" }, print.Output.Select(o => o.ToString()));
        Assert.Throws<ArgumentOutOfRangeException>(() => print.Insert(99, new OutputText("z")));

        var reordered = new Print("Kitchen");
        reordered.NewLine();
        reordered.Text("a");
        var ordered = new Print("Kitchen");
        ordered.Text("a");
        ordered.NewLine();
        // Equal items in a different order make the jobs unequal.
        Assert.NotEqual(ordered, reordered);
    }

    [Fact]
    public void Output_item_rules()
    {
        // A null text becomes an empty string; IsEndOfLine is left out of equality, while
        // IsInverted is part of it.
        Assert.Equal("", new OutputText(null).Text);
        Assert.Equal(new OutputText("x"), new OutputText("x").SetIsEndOfLine(false));
        Assert.NotEqual(new OutputText("x"), new OutputText("x").SetIsInverted(true));

        var image = new OutputImage("AQID").SetWidthRatio(0.4m);
        // Ratios above one or at zero are ignored and leave 0.4, one is accepted as the upper
        // bound, and null clears the ratio.
        Assert.Equal(0.4m, image.SetWidthRatio(1.5m).SetWidthRatio(0m).WidthRatio);
        Assert.Equal(1m, image.SetWidthRatio(1m).WidthRatio);
        Assert.Null(image.SetWidthRatio(null).WidthRatio);
        Assert.Equal(new OutputImage("AQID", 0.25m), new OutputImage("AQID", 0.25m).CopyOf());
    }

    [Theory]
    [InlineData("{\"outputtype\":2,\"IsEndOfLine\":true}", typeof(OutputSeparator))]
    [InlineData("{\"OutputType\":0,\"Text\":\"hi\"}", typeof(OutputText))]
    public void Converter_picks_the_type_by_output_type_ignoring_case(string json, Type expected)
    {
        // The OutputType key is matched whatever its case, and its number picks the subtype: 2
        // gives a separator, 0 a text.
        Assert.IsType(expected, JsonConvert.DeserializeObject<OutputBase>(json));
    }

    [Theory]
    [InlineData("{\"Text\":\"hi\"}")]
    [InlineData("{\"OutputType\":9}")]
    public void Converter_rejects_missing_or_unknown_output_type(string json)
    {
        // A missing OutputType and an unmapped number both throw NotSupportedException.
        Assert.Throws<NotSupportedException>(() => JsonConvert.DeserializeObject<OutputBase>(json));
    }

    [Fact]
    public void Queue_print_copies_job_id_flags_and_items()
    {
        var print = new QueuePrint.Print(Guid.NewGuid()).SetOpenCashBox(true);
        print.Text("a").SetStyle(QueuePrint.Styles.Bold);
        print.Separator();

        // The copy equals the original and keeps its job id, but adding to the copy leaves the
        // original's two items alone.
        var copy = print.CopyOf();
        Assert.Equal(print, copy);
        Assert.Equal(print.JobId, copy.JobId);
        copy.Text("b");
        Assert.Equal(2, print.Output.Count);
        var otherJob = new QueuePrint.Print(Guid.NewGuid()).SetOpenCashBox(true);
        foreach (var output in print.Output)
            otherJob.AddOutput(output);
        // The same flags and items under a different job id are unequal. An empty job id throws,
        // and so does a null text, unlike in the value-object model.
        Assert.NotEqual(print, otherJob);
        Assert.Throws<ArgumentException>(() => new QueuePrint.Print(Guid.Empty));
        Assert.Throws<ArgumentNullException>(() => new QueuePrint.OutputText(null));
    }
}
