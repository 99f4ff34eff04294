/*
 * Logs one change to a payment's tip. It holds an amount and the optional tenant user id tied to
 * it, as a two-tag protobuf-net contract that reports version 1.5.
 */
using ProtoBuf;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Sales.Orders;

[ProtoContract]
public class OrderPaymentTipChangeLog : IMessageQueueDto
{
    public OrderPaymentTipChangeLog(
        Money amount,
        Guid? tenantUserId,
        DateTime sourceModified)
    {
        Amount = amount;
        TenantUserId = tenantUserId;
    }

    /// <summary>
    /// Parameterless constructor is used for serialization purposes
    /// </summary>
    public OrderPaymentTipChangeLog()
    {
    }

    [ProtoMember(1)]
    public Money Amount { get; set; }

    /// <summary>
    /// Nullable, so a change can be logged with no user attached.
    /// </summary>
    [ProtoMember(2)]
    public Guid? TenantUserId { get; set; }

    public Version GetDtoVersion()
    {
        return new Version(1, 5);
    }
}
