/*
 * Records that an SMS was sent, with the same four fields as the send request, built either from
 * JSON via the marked constructor or straight from the SendSmsEvent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Events.Sms;

public class SmsSentEvent : BaseEvent
{
    [JsonConstructor]
    public SmsSentEvent(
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

    /// <summary>
    /// Copies each field across; MetaData stays the same JObject instance, so changes to it show in
    /// both events, and a null originalEvent throws here.
    /// </summary>
    public SmsSentEvent(SendSmsEvent originalEvent)
    {
        TelephoneNumber = originalEvent.TelephoneNumber;
        MessageBody = originalEvent.MessageBody;
        SenderName = originalEvent.SenderName;
        MetaData = originalEvent.MetaData;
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
