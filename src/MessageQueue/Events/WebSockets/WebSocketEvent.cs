/*
 * Addresses a message to a hub method with a JSON string payload and a list of group ids; the
 * params constructor turns its array into a list and defers to the list constructor.
 */
using MediatR;
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Events.WebSockets;

[ProtoContract]
public class WebSocketEvent : BaseEvent
{
    /// <summary>
    /// Called with no groups, params supplies an empty array, so Groups becomes an empty list.
    /// </summary>
    public WebSocketEvent(string hub, string method, string jsonData, params Guid[] groups)
        : this(hub, method, jsonData, groups.ToList())
    {
    }

    public WebSocketEvent(string hub, string method, string jsonData, List<Guid> groups)
    {
        Hub = hub;
        Method = method;
        JsonData = jsonData;
        Groups = groups;
    }

    public WebSocketEvent()
    {
    }

    [ProtoMember(1)]
    public string Hub { get; set; }

    [ProtoMember(2)]
    public string Method { get; set; }

    [ProtoMember(3)]
    public string JsonData { get; set; }

    [ProtoMember(4)]
    public List<Guid> Groups { get; set; }

    public override Version GetDtoVersion()
    {
        return new Version(1, 0);
    }

    protected override IEnumerable<Version> GetSubVersions() => Enumerable.Empty<Version>();
}
