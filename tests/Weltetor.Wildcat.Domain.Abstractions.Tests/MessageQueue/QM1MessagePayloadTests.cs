/*
 * Checks that MessagePayload decodes broker bytes and exposes its headers. The key is read as
 * UTF-8 text, the value as parsed JSON, and the topic, partition and consumer session as metadata.
 */
using System.Text;
using Newtonsoft.Json;
using Weltetor.Wildcat.Domain.Abstractions.MessageQueue;

namespace Weltetor.Wildcat.Domain.Abstractions.Tests.MessageQueue;

public class QM1MessagePayloadTests
{
    [Fact]
    public void Payload_from_broker_bytes_reads_key_value_meta_and_headers()
    {
        var sid = Guid.NewGuid();
        var headers = new Dictionary<string, string> { ["Type"] = "OrderCreated" };
        var p = new MessagePayload("orders", Encoding.UTF8.GetBytes("k1"), Encoding.UTF8.GetBytes("{\"a\":1}"), headers, 3, sid, null);

        Assert.Equal("k1", p.Key);
        Assert.Equal(1, (int)p.Value["a"]);
        Assert.Equal(("orders", 3, (Guid?)sid), (p.Metadata.Topic, p.Metadata.Partition, p.Metadata.ConsumerSessionId));
        // Lookup ignores case, a missing header reads as an empty string, and adding an existing
        // name overwrites its value as text.
        Assert.Equal("OrderCreated", p.GetHeader("type"));
        Assert.Equal("", p.GetHeader("x"));
        p.AddHeader("Tries", 2);
        p.AddHeader("Tries", 3);
        Assert.Equal("3", p.GetHeader("Tries"));

        var meta = new MessagePayloadMeta("orders");
        // Metadata built from a topic alone has partition -1 and no session.
        Assert.Equal((-1, (Guid?)null), (meta.Partition, meta.ConsumerSessionId));

        // The value is parsed in the constructor, so malformed JSON fails there with
        // JsonReaderException.
        Assert.Throws<JsonReaderException>(() =>
            new MessagePayload("orders", null, Encoding.UTF8.GetBytes("{oops"), headers, 0, sid, null));
    }
}
