/*
 * Protobuf message-queue DTO for a wallet transaction: the wallet, a Money amount, a card
 * transaction type, a timestamp and the outlet, plus identity and audit timestamps.
 */
using System;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Wallets;

[ProtoContract]
public class Transaction: IMessageQueueDto
{
    public Transaction(Guid id, DateTime created, DateTime modified, Guid walletId, Money amount,
                       CardTransactionTypes type, DateTime timestamp, Guid outletId)
    {
        Id = id;
        Created = created;
        Modified = modified;
        WalletId = walletId;
        Amount = amount;
        Type = type;
        Timestamp = timestamp;
        OutletId = outletId;
    }

    public Transaction() { }

    [ProtoMember(1)]
    public Guid Id { get; set; }

    [ProtoMember(2)]
    public DateTime Created { get; set; }

    /// <summary>
    /// Tags do not follow the constructor's parameter order: WalletId is 3 and Modified is 4, so
    /// the tag numbers, not the declaration order, must be kept when editing.
    /// </summary>
    [ProtoMember(3)]
    public Guid WalletId { get; set; }

    [ProtoMember(4)]
    public DateTime Modified { get; set; }

    [ProtoMember(5)]
    public Money Amount { get; set; }

    [ProtoMember(6)]
    public CardTransactionTypes Type { get; set; }

    [ProtoMember(7)]
    public DateTime Timestamp { get; set; }

    [ProtoMember(8)]
    public Guid OutletId { get; set; }

    public Version GetDtoVersion() => new Version(1, 0);
}
