/*
 * Protobuf message-queue DTO for a wallet. It holds an optional customer, a wallet number and its
 * number type, sale and expiry dates, a Money balance and an optional discount. It also records
 * the tenant and the outlet that sold it, an active flag and an optional deletion time.
 */
using System;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Wallets;

[ProtoContract]
public class Wallet: IMessageQueueDto
{
    /// <summary>
    /// Copies every argument straight into its property with no validation; SoldDate and ExpiryDate
    /// are not compared.
    /// </summary>
    public Wallet(Guid id, Guid? customerId, DateTime created, DateTime modified, string walletNumber,
                  WalletNumberTypes walletNumberType, DateTime soldDate, DateTime expiryDate, Money balance,
                  Guid? discountId, Guid tenantId, Guid soldOutletId, bool isActive, DateTime? deleted)
    {
        Id = id;
        CustomerId = customerId;
        Created = created;
        Modified = modified;
        WalletNumber = walletNumber;
        WalletNumberType = walletNumberType;
        SoldDate = soldDate;
        ExpiryDate = expiryDate;
        Balance = balance;
        DiscountId = discountId;
        TenantId = tenantId;
        SoldOutletId = soldOutletId;
        // IsActive and Deleted are stored independently; neither is derived from the other or from
        // ExpiryDate.
        IsActive = isActive;
        Deleted = deleted;
    }

    public Wallet() { }

    [ProtoMember(1)]
    public Guid Id { get; set; }

    [ProtoMember(2)]
    public Guid? CustomerId { get; set; }

    [ProtoMember(3)]
    public DateTime Created { get; set; }

    [ProtoMember(4)]
    public DateTime Modified { get; set; }

    [ProtoMember(5)]
    public string WalletNumber { get; set; }

    [ProtoMember(6)]
    public WalletNumberTypes WalletNumberType { get; set; }

    [ProtoMember(7)]
    public DateTime SoldDate { get; set; }

    [ProtoMember(8)]
    public DateTime ExpiryDate { get; set; }

    [ProtoMember(9)]
    public Money Balance { get; set; }

    [ProtoMember(10)]
    public Guid? DiscountId { get; set; }

    [ProtoMember(11)]
    public Guid TenantId { get; set; }

    [ProtoMember(12)]
    public Guid SoldOutletId { get; set; }

    [ProtoMember(13)]
    public bool IsActive { get; set; }

    [ProtoMember(14)]
    public DateTime? Deleted { get; set; }

    /// <summary>
    /// Returns a new Version(1, 2) on each call.
    /// </summary>
    public Version GetDtoVersion() => new Version(1, 2);
}
