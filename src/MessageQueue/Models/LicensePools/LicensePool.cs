/*
 * Describes a license pool for a tenant, with its address, name, the ids of the outlets it covers
 * and an optional deletion time. It is a protobuf-net contract reporting DTO version 1.0.
 */
using System;
using System.Collections.Generic;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.LicensePools
{
    [ProtoContract]
    public class LicensePool : IMessageQueueDto
    {
        [ProtoMember(1)]
        public Guid Id { get; set; }

        [ProtoMember(2)]
        public Guid TenantId { get; set; }

        [ProtoMember(3)]
        public GeneralAddress Address { get; set; }

        [ProtoMember(4)]
        public string Name { get; set; }

        /// <summary>
        /// The list is stored as passed and may hold duplicate ids. An empty list is sent as no
        /// elements, so after deserialization it can arrive as null, because the parameterless
        /// constructor creates no list.
        /// </summary>
        [ProtoMember(5)]
        public List<Guid> OutletIds { get; set; }

        [ProtoMember(6)]
        public DateTime? Deleted { get; set; }

        public LicensePool(Guid id, Guid tenantId, GeneralAddress address, string name, List<Guid> outletIds, DateTime? deleted)
        {
            Id = id;
            TenantId = tenantId;
            Address = address;
            Name = name;
            OutletIds = outletIds;
            Deleted = deleted;
        }

        public LicensePool() {}

        public Version GetDtoVersion()
        {
            return new Version(1, 0);
        }
    }
}
