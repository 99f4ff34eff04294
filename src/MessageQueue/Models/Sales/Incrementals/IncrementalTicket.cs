using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Sales.Incrementals;

/// <summary>
/// Incremental ticket for serial/ticket numbering. An incremental is a ticket.
/// </summary>
[Obsolete("Remove when incrementals is being fully removed.")]
[ProtoContract]
public class IncrementalTicket: IMessageQueueDto
{
    #nullable disable
    /// <summary>
    /// instantiate an incrementalticket with given properties.
    /// </summary>
    /// <param name="id"></param>
    /// <param name="created"></param>
    /// <param name="modified"></param>
    /// <param name="ticketId"></param>
    public IncrementalTicket(Guid id,
                               DateTime created,
                               DateTime modified,
                               Guid ticketId) {
        // A ticket holds only identity and timestamps. The ProtoMember tags 1 to 4 below are its
        // wire contract.
        Id = id;
        Created = created;
        Modified = modified;
        // TicketId is a non-nullable Guid. When it is not set, it defaults to Guid.Empty and does
        // not fail.
        TicketId = ticketId;
    }

    /// <summary>
    ///  Parameterless constructor used to create an instance.
    /// </summary>
    public IncrementalTicket() { }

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
    /// TicketId
    /// </summary>
    [ProtoMember(4)]
    public Guid TicketId { get; set; }

    /// <summary>
    /// Gets the dto version
    /// </summary>
    /// <returns> dto version</returns>
    public Version GetDtoVersion() => new Version(1, 0);

    #nullable restore
}
