/*
 * Holds one metadata record for an order, in a shape that both protobuf-net and Newtonsoft.Json
 * can read. The record has an id, created and modified times, a reference, a type, a system flag
 * and the metadata itself as one string. JSON reads go through the attributed constructor, and
 * protobuf reads go through the private parameterless one and the setters.
 */
using Newtonsoft.Json;
using ProtoBuf;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Sales.Orders;

[ProtoContract]
public class OrderMetadata : IMessageQueueDto
{
    /// <summary>
    /// Newtonsoft.Json matches JSON properties to these parameters by name, ignoring case, so
    /// renaming a parameter away from its property stops that value from being read.
    /// </summary>
    [JsonConstructor]
    public OrderMetadata(Guid id, DateTime created, DateTime modified, string reference, string type, bool isSystem, string metadata)
    {
        this.Id = id;
        this.Created = created;
        this.Modified = modified;
        this.Reference = reference;
        this.Type = type;
        this.IsSystem = isSystem;
        this.Metadata = metadata;
    }

    // Needed for deserializing the object
    private OrderMetadata()
    {
    }

    [ProtoMember(1)]
    public Guid Id { get; set; }

    [ProtoMember(2)]
    public DateTime Created { get; set; }

    [ProtoMember(3)]
    public DateTime Modified { get; set; }

    [ProtoMember(4)]
    public string Reference { get; set; }

    [ProtoMember(5)]
    public string Type { get; set; }

    [ProtoMember(6)]
    public bool IsSystem { get; set; }

    /// <summary>
    /// Carried as a single opaque string; nothing in this class parses or checks its contents.
    /// </summary>
    [ProtoMember(7)]
    public string Metadata { get; set; }

    public Version GetDtoVersion()
    {
        return new Version(1, 0);
    }
}
