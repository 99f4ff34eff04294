/*
 * Records where a message came from (topic, partition, consumer session) and when this object was
 * made, plus an untyped metadata object kept out of JSON.
 */
using System;
using Weltetor.Wildcat.Domain.Abstractions.Infrastructure.BackgroundWorkers.Attributes;
using Newtonsoft.Json;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue;

public class MessagePayloadMeta
{
    [JsonConstructor]
    public MessagePayloadMeta(string topic, int partition, DateTime timestamp,
            Guid? consumerSessionId)
    {
        Topic = topic;
        Partition = partition;
        Metadata = null;
        Timestamp = timestamp;
        ConsumerSessionId = consumerSessionId;
    }

    /// <summary>
    /// Sets partition to -1, the timestamp to the current local time and no session id.
    /// </summary>
    public MessagePayloadMeta(string topic)
        : this(topic, -1, DateTime.Now, null) { }

    public MessagePayloadMeta(string topic, int partition,
        Guid consumerSessionId, object metaData)
    {
        Topic = topic;
        Partition = partition;
        Metadata = metaData;
        // The timestamp is local time at construction, not a time passed in with the message.
        Timestamp = DateTime.Now;
        ConsumerSessionId = consumerSessionId;
    }

    public DateTime Timestamp {get;}

    public string Topic {get;}

    public int Partition {get;}

    public Guid? ConsumerSessionId {get;}

    [JsonIgnore]
    [BackgroundWorkerJsonIgnore]
    public object Metadata {get;}
}
