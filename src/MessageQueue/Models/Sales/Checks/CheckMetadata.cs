using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Sales.Checks;


/// <summary>
/// The domain model of a CheckMetadata
/// </summary>
[ProtoContract]
public class CheckMetadata: IMessageQueueDto
{
    #nullable disable
    /// <summary>
    /// instantiate an CheckMetadata with given properties. tag the constructor in JSON Constructor so that we can instantiate it.
    /// </summary>
    /// <returns></returns>
    /// These parameters are given from the constructor to MessageQueue's Deserialize.
    [JsonConstructor]
    public CheckMetadata(Guid id, DateTime created, DateTime modified, string reference, string type, bool isSystem, string metadata) {
        // Metadata is an opaque string payload. Its meaning depends on Type, and it is not parsed
        // or validated here.
        Id = id;
        Created = created;
        Modified = modified;
        Reference = reference;
        Type = type;
        // IsSystem separates system-generated entries from others. The flag is stored as given and
        // is not enforced here.
        IsSystem = isSystem;
        Metadata = metadata;
    }
    
    /// <summary>
    ///  Private constructor is used by EF Core to create an instance. [NotUsed]
    /// </summary>
    private CheckMetadata() { }

    /// <summary>
    /// ProtoMember tags 1 to 7 form the wire contract for this type and must not be renumbered.
    /// </summary>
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
    [ProtoMember(7)]
    public string Metadata { get; set; }

    /// <summary>
    /// Gets the dto version
    /// </summary>
    /// <returns> dto version</returns>
    public Version GetDtoVersion() => new Version(1, 0);
}
#nullable restore
