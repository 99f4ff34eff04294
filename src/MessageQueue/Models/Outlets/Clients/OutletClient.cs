/*
 * Message-queue DTO for an outlet client record. The full constructor copies each argument
 * unchanged into a property, and protobuf-net writes and reads those properties by their tags 1 to
 * 10.
 */
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Outlets.Clients;

[ProtoContract]
public class OutletClient : IMessageQueueDto
{
    public OutletClient(
        Guid id,
        DateTime created,
        DateTime modified,
        Guid outletId,
        string name,
        Guid? outletClientGroupId,
        ClientTypes outletClientType,
        string clientKey,
        DateTime? deleted,
        Guid? licenseId)
    {
        Id = id;
        Created = created;
        Modified = modified;
        OutletId = outletId;
        Name = name;
        OutletClientGroupId = outletClientGroupId;
        OutletClientType = outletClientType;
        ClientKey = clientKey;
        Deleted = deleted;
        LicenseId = licenseId;
    }

    /// <summary>
    /// Lets protobuf-net create an empty instance and then fill it property by property from the
    /// message.
    /// </summary>
    public OutletClient() { }

    /// <summary>
    /// Tag numbers are each field's identity on the wire, so renumbering or reusing one makes older
    /// messages decode into the wrong property.
    /// </summary>
    [ProtoMember(1)]
    public Guid Id { get; set; }
    [ProtoMember(2)]
    public DateTime Created { get; set; }
    [ProtoMember(3)]
    public DateTime Modified { get; set; }
    [ProtoMember(4)]
    public Guid OutletId { get; set; }
    [ProtoMember(5)]
    public string Name { get; set; }
    [ProtoMember(6)]
    public Guid? OutletClientGroupId { get; set; }
    [ProtoMember(7)]
    public ClientTypes OutletClientType { get; set; }
    [ProtoMember(8)]
    public string ClientKey { get; set; }
    [ProtoMember(9)]
    public DateTime? Deleted { get; set; }
    [ProtoMember(10)]
    public Guid? LicenseId { get; set; }
    
    /// <summary>
    /// Builds a new Version on each call. The value is 2.4 for every instance.
    /// </summary>
    public Version GetDtoVersion()
    {
        return new Version(2, 4);
    }
}
