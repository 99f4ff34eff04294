/*
 * Describes an express client registered at an outlet, as a protobuf-net contract reporting DTO
 * version 2.4. It holds the client's name, ClientTypes value, key, optional printer and license
 * ids, control-unit data and a test flag. The constructor stores the result of CopyOf for the
 * control-unit data instead of the argument itself. Tag 6 is unused.
 */
using System;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Outlets.Clients.Expresses
{
    [ProtoContract]
    public class ExpressClient : IMessageQueueDto
    {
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

        /// <summary>
        /// Tags jump from 5 to 7, and no property uses 6. Keeping each existing number fixed keeps
        /// payloads readable by both sides.
        /// </summary>
        [ProtoMember(7)]
        public ClientTypes OutletClientType { get; set; }
        
        [ProtoMember(8)]
        public string ClientKey { get; set; }
        
        [ProtoMember(9)]
        public DateTime? Deleted { get; set; }
        
        [ProtoMember(10)]
        public Guid? PrinterId { get; set; }
        
        /// <summary>
        /// Holds only the license id. A null value is not written and arrives as null.
        /// </summary>
        [ProtoMember(11)]
        public Guid? LicenseId { get; set; }

        [ProtoMember(12)]
        public ControlUnitData? ControlUnitData { get; set; }

        /// <summary>
        /// A plain flag carried with the client. Nothing in this class reads it.
        /// </summary>
        [ProtoMember(13)]
        public bool IsTestClient { get; set; }

        public ExpressClient(Guid id, DateTime created, DateTime modified, Guid outletId, string name, ClientTypes outletClientType, string clientKey, DateTime? deleted, Guid? printerId, Guid? licenseId, ControlUnitData? controlUnitData, bool isTestClient)
        {
            Id = id;
            Created = created;
            Modified = modified;
            OutletId = outletId;
            Name = name;
            OutletClientType = outletClientType;
            ClientKey = clientKey;
            Deleted = deleted;
            PrinterId = printerId;
            LicenseId = licenseId;
            // If the argument is null, the null-conditional operator stores null. Otherwise the
            // property holds what CopyOf returns rather than the caller's instance. The
            // parameterless constructor path used by protobuf-net skips this step.
            ControlUnitData = controlUnitData?.CopyOf();
            IsTestClient = isTestClient;
        }

        public ExpressClient() {}

        public Version GetDtoVersion()
        {
            return new Version(2, 4);
        }
    }

}
