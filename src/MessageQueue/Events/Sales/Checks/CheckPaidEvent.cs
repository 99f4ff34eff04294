/*
 * Announces payment of a check, pairing the Check model with the payment id, payment time, an
 * optional reference number and the paying client, and reporting the Check's DTO version as a
 * sub-version.
 */
using System;
using System.Collections.Generic;
using Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Sales.Checks;
using MediatR;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Events.Sales.Checks;

[ProtoContract]
public class CheckPaidEvent : BaseEvent
{
    [ProtoMember(1)] public Guid PaymentId { get; set; }

    [ProtoMember(2)] public Check Check { get; set; }

    [ProtoMember(3)] public DateTime PaidAt { get; set; }

    [ProtoMember(4)] public long? ReferenceNumber { get; set; }

    [ProtoMember(5)] public Guid ClientId { get; set; }

    /// <summary>
    /// Version 1.2 applies to this envelope; the nested Check version is reported separately.
    /// </summary>
    public override Version GetDtoVersion() => new(1, 2);

    protected override IEnumerable<Version> GetSubVersions()
    {
        // Evaluated lazily, so Check must be non-null when the versions are enumerated.
        yield return Check.GetDtoVersion();
    }

    public CheckPaidEvent()
    {
    }

    public CheckPaidEvent(Guid paymentId, Check check, DateTime paidAt,
        long? referenceNumber, Guid clientId)
    {
        PaymentId = paymentId;
        Check = check;
        PaidAt = paidAt;
        ReferenceNumber = referenceNumber;
        ClientId = clientId;
    }
}
