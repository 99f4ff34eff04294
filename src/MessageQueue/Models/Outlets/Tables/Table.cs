/*
 * Message-queue DTO for a table in an outlet. It carries a number, whether it takes table orders,
 * an optional section id, an optional deleted time and an optional external id, all mapped to
 * protobuf-net tags 1 to 9.
 */
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Outlets.Tables;

[ProtoContract]
public class Table : IMessageQueueDto
{
    public Table(
        Guid id,
        DateTime created,
        DateTime modified,
        Guid outletId,
        int number,
        bool availableForTableOrder,
        Guid? sectionId,
        DateTime? deleted,
        string? externalId)
    {
        Id = id;
        Created = created;
        Modified = modified;
        OutletId = outletId;
        Number = number;
        AvailableForTableOrder = availableForTableOrder;
        SectionId = sectionId;
        Deleted = deleted;
        ExternalId = externalId;
    }

    public Table() { }

    [ProtoMember(1)]
    public Guid Id { get; set; }

    [ProtoMember(2)]
    public DateTime Created { get; set; }

    [ProtoMember(3)]
    public DateTime Modified { get; set; }

    [ProtoMember(4)]
    public Guid OutletId { get; set; }

    /// <summary>
    /// A plain int with no uniqueness or range check here, so duplicate and negative numbers pass
    /// through.
    /// </summary>
    [ProtoMember(5)]
    public int Number { get; set; }

    [ProtoMember(6)]
    public bool AvailableForTableOrder { get; set; }

    /// <summary>
    /// Nullable, so a table may have no section. A null value is simply left out of the encoded
    /// message.
    /// </summary>
    [ProtoMember(7)]
    public Guid? SectionId { get; set; }

    [ProtoMember(8)]
    public DateTime? Deleted { get; set; }
    
    [ProtoMember(9)]
    public string? ExternalId { get; set; }

    /// <summary>
    /// Reports 1.0 for every Table.
    /// </summary>
    public Version GetDtoVersion()
    {
        return new Version(1, 0);
    }
}
