using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Sales.Incrementals;

/// <summary>
/// The domain model of an Incremental
/// </summary>
[Obsolete("Remove when incrementals is being fully removed. Use value object instead.")]
[ProtoContract]
public class Incremental: IMessageQueueDto
{
    #nullable disable
    /// <summary>
    /// instantiate an incremental with given properties. tag the constructor in JSON Constructor so that we can instantiate it.
    /// </summary>
    /// <param name="id"></param>
    /// <param name="created"></param>
    /// <param name="modified"></param>
    /// <param name="outletId"></param>
    /// <param name="checkoutId"></param>
    /// <param name="checkId"></param>
    /// <param name="orderId"></param>
    /// <param name="collectionTicketId"></param>
    /// <param name="ticketNumber"></param>
    /// <param name="serialNumber"></param>
    /// <param name="referenceNumber"></param>
    /// <param name="refundSerialNumber"></param>
    /// <param name="isPredicted"></param>
    /// <param name="tickets"></param>
    [JsonConstructor]
    public Incremental(Guid id,
                    DateTime created,
                    DateTime modified,
                    Guid outletId,
                    Guid? checkoutId,
                    Guid? checkId,
                    Guid? orderId,
                    Guid? collectionTicketId,
                    long? ticketNumber,
                    long? serialNumber,
                    long? referenceNumber,
                    long? refundSerialNumber,
                    bool isPredicted,
                    List<IncrementalTicket> tickets) {
        // Every argument is stored as passed, with no null checks or copying. Tickets keeps the
        // caller's list reference, so later changes to that list show up here too.
        Id = id;
        // Created and Modified are kept as given. Nothing here sets or compares them, and their
        // DateTimeKind is preserved as received.
        Created = created;
        Modified = modified;
        OutletId = outletId;
        // Checkout, check, order and collection ticket ids are all optional because an incremental
        // may be tied to only some of them. Null means "not linked" and is not an error.
        CheckoutId = checkoutId;
        CheckId = checkId;
        OrderId = orderId;
        CollectionTicketId = collectionTicketId;
        // The four counters are nullable longs. Null means no number was assigned, which is not
        // the same as a number of zero.
        TicketNumber = ticketNumber;
        SerialNumber = serialNumber;
        ReferenceNumber = referenceNumber;
        RefundSerialNumber = refundSerialNumber;
        // The JSON constructor passes IsPredicted straight through. The shown code never derives
        // it from the numbers or from Tickets.
        IsPredicted = isPredicted;
        // The ProtoMember tags 1 to 14 on the properties below identify fields in the binary
        // format. Renumbering or reusing a tag breaks data written before the change.
        Tickets = tickets;
    }

    /// <summary>
    ///  Private constructor is used by EF Core to create an instance. [NotUsed]
    /// </summary>
    private Incremental() { }

    /// <summary>
    /// unique id of the object
    /// </summary>
    [ProtoMember(1)]
    public Guid Id { get; set; }

    /// <summary>
    /// Created date
    /// </summary>
    [ProtoMember(2)]
    public DateTime Created { get; set; }

    /// <summary>
    /// Modified date
    /// </summary>
    [ProtoMember(3)]
    public DateTime Modified { get; set; }

    /// <summary>
    /// Outlet id
    /// </summary>
    [ProtoMember(4)]
    public Guid OutletId { get; set; }

    /// <summary>
    /// Checkout id
    /// </summary>
    [ProtoMember(5)]
    public Guid? CheckoutId { get; set; }
                                                     
    /// <summary>
    /// Check/Order id
    /// </summary>
    [ProtoMember(6)]
    public Guid? CheckId { get; set; }
                           
    /// <summary>
    /// Order id
    /// </summary>
    [ProtoMember(7)]                                                  
    public Guid? OrderId { get; set; }
                                               
    /// <summary>
    /// Collection ticket id
    /// </summary>
    [ProtoMember(8)]
    public Guid? CollectionTicketId { get; set; }

    /// <summary>
    /// Collection ticket number
    /// </summary>
    [ProtoMember(9)]
    public long? TicketNumber { get; set; }

    /// <summary>
    /// Serial number (starting at time of rollover and increasing with one for each order)
    /// </summary>
    [ProtoMember(10)]
    public long? SerialNumber { get; set; }

    /// <summary>
    /// Reference Number (auto-increment seeing it as constant, increasing with each collection no time related)
    /// </summary>
    [ProtoMember(11)]
    public long? ReferenceNumber { get; set; }

    /// <summary>
    /// Refund receipt serial number (Incremental running refund number)
    /// </summary>
    [ProtoMember(12)]
    public long? RefundSerialNumber { get; set; }

    /// <summary>
    /// True when any of the numbers of given ticket is predicted.
    /// </summary>
    [ProtoMember(13)]
    public bool IsPredicted { get; set; }

    /// <summary>
    /// Tickets containing the incremental values
    /// </summary>
    [ProtoMember(14)]
    public List<IncrementalTicket> Tickets { get; set; }


    /// <summary>
    /// Gets the dto version
    /// </summary>
    /// <returns> dto version</returns>
    public Version GetDtoVersion() => new Version(1, 0);

    #nullable restore
}
