/*
 * Describes a license type by id, name and the ClientTypes value it applies to, with created,
 * modified and optional deleted times. It is a protobuf-net contract reporting DTO version 1.0.
 * Its parameterless constructor lets protobuf-net build an instance before reading the tagged
 * properties.
 */
using System;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.LicenseTypes
{
    [ProtoContract]
    public class LicenseType : IMessageQueueDto
    {
        [ProtoMember(1)]
        public Guid Id { get; set; }

        [ProtoMember(2)]
        public string Name { get; set; }

        [ProtoMember(3)]
        public ClientTypes ClientType { get; set; }

        [ProtoMember(4)]
        public DateTime? Deleted { get; set; }

        [ProtoMember(5)]
        public DateTime Created { get; set; }

        [ProtoMember(6)]
        public DateTime Modified { get; set; }

        /// <summary>
        /// Copies all six values as given, with no validation.
        /// </summary>
        public LicenseType(Guid id, string name, ClientTypes clientType, DateTime? deleted, DateTime created, DateTime modified)
        {
            Id = id;
            Name = name;
            ClientType = clientType;
            Deleted = deleted;
            Created = created;
            Modified = modified;
        }

        public LicenseType() {}

        public Version GetDtoVersion()
        {
            return new Version(1, 0);
        }
    }
}
