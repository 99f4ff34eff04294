/*
 * Records one refund against an order line as a tagged protobuf-net contract: its own id, the
 * quantity refunded, a status and a refund reference id. OrderItem keeps these in its Refunds
 * list.
 */
using ProtoBuf;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Sales.Orders;

[ProtoContract]
public class OrderItemRefund : IMessageQueueDto
{
    public OrderItemRefund(Guid id, Quantity quantity, RefundStatuses status, Guid refundReference, DateTime sourceModified)
    {
        Id = id;
        Quantity = quantity;
        Status = status;
        RefundReference = refundReference;
    }

    /// <summary>
    /// Parameterless constructor is used for serialization purposes
    /// </summary>
    public OrderItemRefund()
    {
    }

    /// <summary>
    /// Tags run 1 to 4, so a new member takes 5.
    /// </summary>
    [ProtoMember(1)]
    public Guid Id { get; set; }

    [ProtoMember(2)]
    public Quantity Quantity { get; set; }

    [ProtoMember(3)]
    public RefundStatuses Status { get; set; }

    [ProtoMember(4)]
    public Guid RefundReference { get; set; }

    public Version GetDtoVersion()
    {
        // Reports shape 1.0 for this contract.
        return new Version(1, 0);
    }
}
