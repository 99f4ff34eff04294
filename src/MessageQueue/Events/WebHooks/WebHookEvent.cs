/*
 * Builds a web hook message for a tenant, carrying the JSON payload as a JObject, request headers
 * and optional conditional integrations. Three constructors chain: an object is converted with
 * JObject.FromObject, a JObject is copied and given an empty header dictionary, and the last
 * stores everything and keeps the API version as text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MediatR;
using Newtonsoft.Json.Linq;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Events.WebHooks;

[ProtoContract]
public class WebHookEvent : BaseEvent
{
    [ProtoMember(1)]
    public Guid? OutletId { get; set; }

    [ProtoMember(2)]
    public Guid TenantId { get; set; }

    [ProtoMember(3)]
    public Guid? AccessToken { get; set; }

    [ProtoMember(4)]
    public WebhookUrlTypes Type { get; set; }

    [ProtoMember(5)]
    public JObject JsonData { get; set; }

    [ProtoMember(6)]
    public Dictionary<string, string> RequestHeaders { get; set; }

    [ProtoMember(7)]
    public List<Guid> ConditionalIntegrations { get; set; }

    /// <summary>
    /// Private and without ProtoMember, so it is not sent over protobuf; a deserialized event has
    /// it null and reports 1.1.
    /// </summary>
    private string ApiVersion { get; set; }

    public override Version GetDtoVersion()
        => Version.TryParse(ApiVersion, out var version) ? version : new Version(1, 1);

    protected override IEnumerable<Version> GetSubVersions() => Enumerable.Empty<Version>();

    public WebHookEvent() { }

    public WebHookEvent(Guid? outletId, Guid tenantId, Guid? accessToken, WebhookUrlTypes type, object jsonData, Version apiVersion)
        : this(outletId, tenantId, accessToken, type, JObject.FromObject(jsonData), apiVersion) { }

    public WebHookEvent(Guid? outletId, Guid tenantId, Guid? accessToken, WebhookUrlTypes type, JObject jsonData,
        Version apiVersion)
        : this(outletId, tenantId, accessToken, type, new JObject(jsonData), apiVersion, new()) { }

    public WebHookEvent(Guid? outletId, Guid tenantId, Guid? accessToken, WebhookUrlTypes type, JObject jsonData,
        Version apiVersion, Dictionary<string, string> requestHeaders, List<Guid> conditionalIntegrations = null)
    {
        OutletId = outletId;
        TenantId = tenantId;
        AccessToken = accessToken;
        Type = type;
        JsonData = jsonData;
        ApiVersion = apiVersion.ToString();
        RequestHeaders = requestHeaders;
        ConditionalIntegrations = conditionalIntegrations;
    }
}
