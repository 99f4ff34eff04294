using System.Collections.Generic;
using System.Linq;
using Weltetor.Wildcat.Domain.Abstractions.Enums;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Sales.Checks;

/// <summary>
/// Model for Mews payment info
/// </summary>
public class CheckPaymentMewsInfo {
    /// <summary>
    /// Represents the payment integration attached to a payment
    /// </summary>
    /// <param name="type"></param>
    /// <param name="resourceId"></param>
    /// <param name="resourceName"></param>
    /// <param name="mewsCustomerId"></param>
    /// <param name="mewsCustomerFirstName"></param>
    /// <param name="mewsCustomerLastName"></param>
    /// <param name="mewsOrderId"></param>
    /// <param name="mewsRefundOrderIds"></param>
    public CheckPaymentMewsInfo(MewsInfoTypes type, string resourceId, string resourceName, string mewsCustomerId, string mewsCustomerFirstName, string mewsCustomerLastName, string mewsOrderId, List<string> mewsRefundOrderIds) {
        // Only the refund id list is normalised. The other strings may stay null.
        Type = type;
        ResourceId = resourceId;
        ResourceName = resourceName;
        MewsCustomerId = mewsCustomerId;
        MewsCustomerFirstName = mewsCustomerFirstName;
        MewsCustomerLastName = mewsCustomerLastName;
        MewsOrderId = mewsOrderId;
        // A null refund list becomes an empty list, so MewsRefundOrderIds is never null after
        // construction. A partial refund can add several ids.
        MewsRefundOrderIds = mewsRefundOrderIds ?? new List<string>();
    }
    
    /// <summary>
    /// Represents the payment integration attached to a payment
    /// </summary>
    public CheckPaymentMewsInfo() {
        // The parameterless constructor also starts with an empty list, which keeps the same
        // never-null rule for deserializers that use it. A deserializer can still set the property
        // to null afterwards.
        MewsRefundOrderIds = new List<string>();
    }

    /// <summary>
    /// Type
    /// </summary>
    public MewsInfoTypes Type { get; set; }

    /// <summary>
    /// Resource id, like a room
    /// </summary>
    public string ResourceId { get; set; }
    
    /// <summary>
    /// Resource name, like a room number
    /// </summary>
    public string ResourceName { get; set; }

    /// <summary>
    /// Customer Id from mews
    /// </summary>
    public string MewsCustomerId { get; set; }

    /// <summary>
    /// Customer name from mews
    /// </summary>
    public string MewsCustomerFirstName { get; set; }

    /// <summary>
    /// Customer last name from mews
    /// </summary>
    public string MewsCustomerLastName { get; set; }
    
    /// <summary>
    /// Id of the origin payment resource for refunds
    /// </summary>
    public string MewsOrderId { get; set; }

    /// <summary>
    /// The mews order IDs of the refunded order IDs. Partial refund can have multiple IDs at this point
    /// </summary>
    public List<string> MewsRefundOrderIds { get; set; }
}
