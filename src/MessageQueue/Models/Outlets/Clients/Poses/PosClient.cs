/*
 * Message-queue DTO for a POS client. Tags 1 to 9 hold the same fields as OutletClient, and it
 * adds a printer id, license id, control unit data and a test-client flag. Values arrive either
 * through the full constructor or through setters during protobuf-net deserialization. Because tag
 * 10 differs, the two types only agree on the wire up to tag 9.
 */
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Outlets.Clients.Poses;

[ProtoContract]
public class PosClient : IMessageQueueDto
{
    public PosClient(
        Guid id, 
        DateTime created, 
        DateTime modified, 
        Guid outletId, 
        string name, 
        Guid? outletClientGroupId,
        ClientTypes outletClientType, 
        string clientKey, 
        DateTime? deleted, 
        Guid? printerId,
        Guid? licenseId,
        ControlUnitData? controlUnitData,
        bool isTestClient)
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
        PrinterId = printerId;
        LicenseId = licenseId;
        // Stores the result of CopyOf instead of the caller's object. A null argument
        // short-circuits through ?. and leaves the property null.
        ControlUnitData = controlUnitData?.CopyOf();
        IsTestClient = isTestClient;
    }

    public PosClient() { }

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
    
    /// <summary>
    /// Tag 10 is PrinterId here, while OutletClient uses 10 for LicenseId. LicenseId therefore
    /// moves to 11 and ControlUnitData to 12.
    /// </summary>
    [ProtoMember(10)]
    public Guid? PrinterId { get; set; }
    
    [ProtoMember(11)]
    public Guid? LicenseId { get; set; }
    
    [ProtoMember(12)]
    public ControlUnitData? ControlUnitData { get; set; }
    
    /// <summary>
    /// A plain bool, so a message without tag 13 reads back as false.
    /// </summary>
    [ProtoMember(13)]
    public bool IsTestClient { get; set; }
    
    public Version GetDtoVersion()
    {
        return new Version(2, 4);
    }
}
