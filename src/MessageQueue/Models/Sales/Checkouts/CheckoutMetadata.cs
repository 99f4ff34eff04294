/*
 * Holds one free-form metadata entry of a checkout. Reference, Type and Metadata are plain strings
 * that nothing here parses or checks.
 */
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Newtonsoft.Json;
using ProtoBuf;
using System;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Sales.Checkouts
{
    [ProtoContract]
    public class CheckoutMetadata : IMessageQueueDto
    {
        [JsonConstructor]
        public CheckoutMetadata(Guid id, DateTime created, DateTime modified, string reference, string type, bool isSystem, string metadata)
        {
            Id = id;
            Created = created;
            Modified = modified;
            Reference = reference;
            Type = type;
            IsSystem = isSystem;
            Metadata = metadata;
        }
        private CheckoutMetadata()
        { }

        [ProtoMember(1)]
        public Guid Id { get; set; }
        [ProtoMember(2)]
        public DateTime Created { get; set; }
        [ProtoMember(3)]
        public DateTime Modified { get; set; }
        /// <summary>
        /// Although declared non-nullable, Reference, Type and Metadata stay null after
        /// protobuf-net reading when their tags are absent, because the private constructor sets
        /// nothing.
        /// </summary>
        [ProtoMember(4)]
        public string Reference { get; set; }
        [ProtoMember(5)]
        public string Type { get; set; }
        [ProtoMember(6)]
        public bool IsSystem { get; set; }
        [ProtoMember(7)]
        public string Metadata { get; set; }
        /// <summary>
        /// Reports Version(2, 0), a different major version from the other checkout contracts,
        /// which return 1.x.
        /// </summary>
        public Version GetDtoVersion()
        {
            return new Version(2, 0);
        }
    }
}
