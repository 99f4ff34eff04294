/*
 * Carries one exchange between a voucher basis and an integration: the outlet, voucher basis and
 * integration ids, a direction, an external id and a free-form data string, with no sub-versions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using MediatR;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Events;

[ProtoContract]
public class VoucherBasisIntegrationEvent : BaseEvent
{
    [ProtoMember(1)] public Guid OutletId { get; set; }

    [ProtoMember(2)] public Guid VoucherBasisId { get; set; }

    [ProtoMember(3)] public Guid IntegrationId { get; set; }

    [ProtoMember(4)] public Directions Direction { get; set; }

    [ProtoMember(5)] public string ExternalId { get; set; }

    /// <summary>
    /// Held as an opaque string; this class does not parse or validate it.
    /// </summary>
    [ProtoMember(6)] public string Data { get; set; }

    public override Version GetDtoVersion()
    {
        // Version 1.1 applies to this six-field contract.
        return new Version(1, 1);
    }

    protected override IEnumerable<Version> GetSubVersions() => Enumerable.Empty<Version>();

    public VoucherBasisIntegrationEvent()
    {
    }

    public VoucherBasisIntegrationEvent(Guid outletId, Guid voucherBasisId, Guid integrationId,
        Directions direction, string externalId, string data)
    {
        OutletId = outletId;
        VoucherBasisId = voucherBasisId;
        IntegrationId = integrationId;
        Direction = direction;
        ExternalId = externalId;
        Data = data;
    }
}
