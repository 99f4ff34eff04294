/*
 * Records revenue for a wallet as a single Transaction tied to the wallet id, with no
 * sub-versions.
 */
using Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Wallets;
using MediatR;
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Events.Wallets;

[ProtoContract]
public class WalletRevenueEvent : BaseEvent
{
    [ProtoMember(1)]
    public Guid WalletId { get; set; }

    [ProtoMember(2)]
    public Transaction RevenueTransaction { get; set; }

    public override Version GetDtoVersion()
    {
        return new Version(1, 0);
    }

    /// <summary>
    /// Empty even though a Transaction model is carried, so no nested version accompanies this
    /// event.
    /// </summary>
    protected override IEnumerable<Version> GetSubVersions() => Enumerable.Empty<Version>();

    public WalletRevenueEvent(Guid walletId, Transaction revenueTransaction)
    {
        WalletId = walletId;
        RevenueTransaction = revenueTransaction;
    }

    public WalletRevenueEvent()
    {
    }
}
