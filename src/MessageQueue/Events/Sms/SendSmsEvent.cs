/*
 * Carries a request to send one SMS as an immutable event: number, body, sender name and JSON
 * metadata are set once in the constructor and only read afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Events.Sms;

public class SendSmsEvent : BaseEvent
{
    /// <summary>
    /// Newtonsoft.Json uses this constructor on deserialization, matching JSON properties to
    /// parameter names, because the get-only properties offer no setters.
    /// </summary>
    [JsonConstructor]
    public SendSmsEvent(
        TelephoneNumber telephoneNumber, 
        string messageBody, 
        string senderName, 
        JObject metaData)
    {
        TelephoneNumber = telephoneNumber;
        MessageBody = messageBody;
        SenderName = senderName;
        MetaData = metaData;
    }

    public TelephoneNumber TelephoneNumber { get; }
    public string MessageBody { get; }
    public string SenderName { get; }
    public JObject MetaData { get; }

    public override Version GetDtoVersion()
    {
        return new Version(1, 0);
    }

    protected override IEnumerable<Version> GetSubVersions()
    {
        return Enumerable.Empty<Version>();
    }
}
