/*
 * Message-queue DTO for a section of an outlet, holding an id, name, table-map flag, sort
 * position, owning outlet and timestamps. protobuf-net serializes it under tags 1 to 7.
 */
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Outlets.Sections;

[ProtoContract]
public class Section : IMessageQueueDto
{
    public Section(
        Guid id,
        string name,
        bool tableMapActive,
        SortPosition position,
        Guid outletId,
        DateTime created,
        DateTime modified)
    {
        Id = id;
        Name = name;
        TableMapActive = tableMapActive;
        Position = position;
        OutletId = outletId;
        Created = created;
        Modified = modified;
    }

    public Section() { }

    [ProtoMember(1)]
    public Guid Id { get; set; }
    [ProtoMember(2)]
    public string Name { get; set; }
    [ProtoMember(3)]
    public bool TableMapActive { get; set; }
    /// <summary>
    /// SortPosition is a nested value object, so protobuf-net must be able to serialize it for a
    /// Section to be written.
    /// </summary>
    [ProtoMember(4)]
    public SortPosition Position { get; set; }
    [ProtoMember(5)]
    public Guid OutletId { get; set; }
    [ProtoMember(6)]
    public DateTime Created { get; set; }
    [ProtoMember(7)]
    public DateTime Modified { get; set; }

    /// <summary>
    /// Unlike the client DTOs, Section has no Deleted field and reports version 1.0.
    /// </summary>
    public Version GetDtoVersion()
    {
        return new Version(1, 0);
    }
}
