/*
 * Links a payment to records in an external system. It carries an info type, a resource id and
 * name, a customer id and names, an order id and a list of refund order ids. Both constructors
 * make sure MewsRefundOrderIds starts as a real list, so a freshly built or freshly deserialized
 * object never holds null there. The string properties are nullable and may arrive unset.
 */
using ProtoBuf;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Sales.Orders;

[ProtoContract]
public class OrderPaymentMewsInfo : IMessageQueueDto
{
    public OrderPaymentMewsInfo(MewsInfoTypes type, string resourceId, string resourceName, string mewsCustomerId, string mewsCustomerFirstName, string mewsCustomerLastName, string mewsOrderId, List<string>? mewsRefundOrderIds, DateTime sourceModified)
    {
        Type = type;
        ResourceId = resourceId;
        ResourceName = resourceName;
        MewsCustomerId = mewsCustomerId;
        MewsCustomerFirstName = mewsCustomerFirstName;
        MewsCustomerLastName = mewsCustomerLastName;
        MewsOrderId = mewsOrderId;
        // A null argument becomes an empty list, so passing null gives Count 0 rather than a null
        // reference.
        MewsRefundOrderIds = mewsRefundOrderIds ?? new List<string>();
    }

    /// <summary>
    /// Parameterless constructor is used for serialization purposes
    /// </summary>
    public OrderPaymentMewsInfo()
    {
        // protobuf-net adds received entries to a list that already exists. A message with no
        // refund ids therefore still yields this empty list instead of null.
        MewsRefundOrderIds = new List<string>();
    }

    [ProtoMember(1)]
    public MewsInfoTypes Type { get; set; }

    [ProtoMember(2)]
    public string? ResourceId { get; set; }

    [ProtoMember(3)]
    public string? ResourceName { get; set; }

    [ProtoMember(4)]
    public string? MewsCustomerId { get; set; }

    [ProtoMember(5)]
    public string? MewsCustomerFirstName { get; set; }

    [ProtoMember(6)]
    public string? MewsCustomerLastName { get; set; }

    [ProtoMember(7)]
    public string? MewsOrderId { get; set; }

    [ProtoMember(8)]
    public List<string> MewsRefundOrderIds { get; set; }

    public Version GetDtoVersion()
    {
        // Reports shape 1.6 for this contract.
        return new Version(1, 6);
    }
}
