/*
 * Carries one sale source record across the message queue as a protobuf-net contract. The record
 * holds an identity, creation and modification times, an optional tenant, a name, an optional
 * deletion time, a type and an optional API token id. The full constructor copies its eight
 * arguments into the matching properties. The empty constructor lets the serializer build an
 * instance and fill it through the public setters, and GetDtoVersion reports 1.0.
 */
using System;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.SaleSources
{
    [ProtoContract]
    public class SaleSource : IMessageQueueDto
    {
        public SaleSource(
            Guid id,
            DateTime created,
            DateTime modified,
            Guid? tenantId,
            string name,
            DateTime? deleted,
            SaleSourceTypes type,
            Guid? apiTokenId)
        {
            Id = id;
            Created = created;
            Modified = modified;
            TenantId = tenantId;
            Name = name;
            Deleted = deleted;
            Type = type;
            ApiTokenId = apiTokenId;
        }

        public SaleSource()
        {
        }

        /// <summary>
        /// Tag numbers, not property order, identify each value on the wire, so renumbering a
        /// member breaks reading messages written earlier.
        /// </summary>
        [ProtoMember(1)]
        public Guid Id { get; set; }

        [ProtoMember(2)]
        public DateTime Created { get; set; }

        [ProtoMember(3)]
        public DateTime Modified { get; set; }

        [ProtoMember(4)]
        public Guid? TenantId { get; set; }

        [ProtoMember(5)]
        public string Name { get; set; }

        [ProtoMember(6)]
        public DateTime? Deleted { get; set; }

        [ProtoMember(7)]
        public SaleSourceTypes Type { get; set; }

        [ProtoMember(8)]
        public Guid? ApiTokenId { get; set; }

        public Version GetDtoVersion() => new Version(1, 0);
    }
}
