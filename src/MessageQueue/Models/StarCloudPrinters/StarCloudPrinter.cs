/*
 * Carries a printer record as a message-queue payload, serializable as protobuf through the
 * numbered members or as JSON through the marked constructor, and reports version 1.0.
 */
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.StarCloudPrinters;

[ProtoContract]
public class StarCloudPrinter : IMessageQueueDto
{
    [JsonConstructor]
    public StarCloudPrinter(
        Guid id,
        DateTime created,
        DateTime modified,
        string macAddress)
    {
        Id = id;
        Created = created;
        Modified = modified;
        MacAddress = macAddress;
    }

    /// <summary>
    /// protobuf-net needs this parameterless constructor to create an instance before it sets the
    /// members.
    /// </summary>
    public StarCloudPrinter()
    {
    }

    [ProtoMember(1)] public Guid Id { get; set; }
    [ProtoMember(2)] public DateTime Created { get; set; }
    [ProtoMember(3)] public DateTime Modified { get; set; }
    [ProtoMember(4)] public string MacAddress { get; set; }

    public Version GetDtoVersion()
    {
        return new Version(1, 0);
    }
}
