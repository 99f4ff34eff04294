/*
 * Announces a recalculated voucher basis together with a list of order ids.
 */
using MediatR;
using Newtonsoft.Json;
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Events.VoucherBases;

[ProtoContract]
public class VoucherBasisRecalculatedEvent : BaseEvent
{
    [ProtoMember(1)]
    public Guid VoucherBasisId { get; set; }

    [ProtoMember(2)]
    public List<Guid> OrderIds { get; set; }


    [JsonConstructor]
    public VoucherBasisRecalculatedEvent(Guid voucherBasisId, List<Guid> orderIds)
    {
        VoucherBasisId = voucherBasisId;
        OrderIds = orderIds;
    }

    /// <summary>
    /// Private, so outside code must use the JSON constructor.
    /// </summary>
    private VoucherBasisRecalculatedEvent() { }

    public override Version GetDtoVersion() => new(1, 0);

    protected override IEnumerable<Version> GetSubVersions()
    {
        // Yields a fixed 1.0 rather than reading a nested model's version.
        yield return new Version(1, 0);
    }
}
