/*
 * Maps a value-object Print to its message-queue form and back, checking each item's fields in the
 * queue form and that the mapping back restores an equal print.
 */
using Newtonsoft.Json;
using Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Printing;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects.Printing;
using Print = Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Printing.Print;
using DomainPrint = Weltetor.Wildcat.Domain.Abstractions.ValueObjects.Printing.Print;

namespace Weltetor.Wildcat.Domain.Abstractions.Tests.MessageQueue;

public class QM4PrintTests
{
    [Fact]
    public void Print_maps_to_the_queue_form_and_back()
    {
        var domain = new DomainPrint("Receipt");
        domain.Text("Total").SetStyle(Styles.Bold).SetAlignment(Alignments.Right).SetIsEndOfLine(false);
        domain.NewLine();
        domain.Separator();
        domain.Image("AAAA").SetWidthRatio(0.5m);
        domain.SetOpenCashBox(true);

        var queue = new Print(domain);
        Assert.Equal(("Receipt", true), (queue.Type, queue.OpenCashBox));
        Assert.Equal(4, queue.Output.Count);
        var t = queue.Output[0];
        Assert.Equal((OutputTypes.OutputText, false, "Total"), (t.OutputType, t.IsEndOfLine, t.Text));
        // Height and width were never set, so the queue form carries SingleHeight and SingleWidth.
        Assert.Equal((Styles.Bold, Heights.SingleHeight, Widths.SingleWidth, Alignments.Right),
            (t.Style.Value, t.Height.Value, t.Width.Value, t.Alignment.Value));
        Assert.Equal(OutputTypes.OutputNewLine, queue.Output[1].OutputType);
        Assert.Equal(OutputTypes.OutputSeparator, queue.Output[2].OutputType);
        var i = queue.Output[3];
        // The image keeps its string form and its width ratio.
        Assert.Equal((OutputTypes.OutputImage, "AAAA", (decimal?)0.5m), (i.OutputType, i.ImageAsString, i.WidthRatio));

        // The mapping back runs on the mapped object and on its JSON and protobuf copies.
        foreach (var q in new[] { queue, JsonConvert.DeserializeObject<Print>(JsonConvert.SerializeObject(queue)), ProtoBuf.Serializer.DeepClone(queue) })
        {
            var back = q.ToPrint();
            Assert.Equal(domain, back);
            // Print equality ignores IsEndOfLine on text items, so the flag is checked on its own.
            Assert.False(back.Output.First().IsEndOfLine);
        }
    }
}
