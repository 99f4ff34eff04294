/*
 * Holds one queue message with a string key, a JSON value, string headers and metadata about
 * topic, partition and consumer session. The JSON constructor stores parts as given. The byte
 * constructor decodes the key as UTF-8 text and parses the value as JSON. Headers are overwritten
 * on add and read with a case-insensitive fallback.
 */
using System;
using System.Collections.Generic;
using Weltetor.Wildcat.Domain.Abstractions.Infrastructure.BackgroundWorkers.Attributes;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue;

public class MessagePayload
{
    [JsonConstructor]
    public MessagePayload(MessagePayloadMeta metaData,
            string key, JToken value, Dictionary<string, string> headers)
    {
        Metadata = metaData;
        Key = key;
        Value = value;
        Headers = headers;
    }

    public MessagePayload(string topic,
            byte[] key, byte[] value, Dictionary<string, string> headers,
            int partition, Guid consumerSessionId, object metaData)
    {
        Metadata = new MessagePayloadMeta(topic, partition,
            consumerSessionId, metaData);

        Headers = headers;

        // A null key or value leaves Key or Value null rather than failing.
        if ( key != null )
        {
            Key = System.Text.Encoding.UTF8.GetString(key);
        }

        if ( value != null )
        {
            var strVal = System.Text.Encoding.UTF8.GetString(value);
            // JToken.Parse throws if the UTF-8 text is not valid JSON.
            Value = JToken.Parse(strVal);
        }
    }

    public virtual MessagePayloadMeta Metadata { get; }

    public virtual string Key { get; }

    public virtual JToken Value { get; }

    public virtual Dictionary<string, string> Headers { get; }

    [JsonIgnore]
    [BackgroundWorkerJsonIgnore]
    public object Tag { get; set; }

    public void AddHeader(string key, object value)
    {
        // value must not be null, since ToString is called on it; an existing key is overwritten
        // with the new text.
        var strVal = value.ToString();

        if ( !Headers.TryAdd(key, strVal) )
            Headers[key] = strVal;
    }

    public string GetHeader(string key)
    {
        // Exact match first. If that fails, a linear scan compares keys ignoring case under the
        // current culture and returns the first hit in dictionary order. An empty string comes
        // back when nothing matches.
        if ( Headers.TryGetValue(key, out var result) )
            return result;

        // try to get ignore case
        foreach ( var kvp in Headers )
        {
            if ( string.Equals(kvp.Key, key,
                    StringComparison.CurrentCultureIgnoreCase) )
                return kvp.Value;
        }

        return string.Empty;
    }
}
