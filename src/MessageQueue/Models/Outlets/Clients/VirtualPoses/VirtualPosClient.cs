/*
 * Message-queue DTO for a virtual POS client. Tags 1 to 10 match OutletClient, including LicenseId
 * at 10, and control unit data is added at tag 11. It has no printer id or test flag, so its tag
 * 11 is ControlUnitData, where PosClient's tag 11 is LicenseId.
 */
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Outlets.Clients.VirtualPoses;

[ProtoContract]
public class VirtualPosClient : IMessageQueueDto
{
    public VirtualPosClient(
        Guid id,
        DateTime created,
        DateTime modified,
        Guid outletId,
        string name,
        Guid? outletClientGroupId,
        ClientTypes outletClientType,
        string clientKey,
        DateTime? deleted,
        Guid? licenseId,
        ControlUnitData? controlUnitData)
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
        // Keeps the copy returned by CopyOf rather than the argument itself. A null argument
        // yields null through ?..
        ControlUnitData = controlUnitData?.CopyOf();
    }

    public VirtualPosClient() { }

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

    [ProtoMember(11)]
    public ControlUnitData? ControlUnitData { get; set; }
    
    /// <summary>
    /// Reports 2.4, the same value OutletClient and PosClient report, even though the three types
    /// lay out their tags differently.
    /// </summary>
    public Version GetDtoVersion()
    {
        return new Version(2, 4);
    }
}
