/*
 * Carries a seller's name and Created value across the message queue. Newtonsoft.Json builds it
 * through the marked constructor, while protobuf-net can use the private empty one and fill the
 * private setters.
 */
using System;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Sellers
{
    [ProtoContract]
    public class Seller : IMessageQueueDto
    {
        /// <inheritDoc cref="Dtos.Sellers.Seller"/>
        [JsonConstructor]
        public Seller(string name, Guid created)
        {
            Name = name;
            Created = created;
        }

        /// <summary>
        /// Private, so outside code must use the two-argument constructor, while serializers can
        /// still call it.
        /// </summary>
        private Seller()
        {
        }

        /// <inheritDoc cref="Dtos.Sellers.Seller.Name"/>
        [ProtoMember(1)]
        public string Name { get; private set; }

        /// <inheritDoc cref="Dtos.Sellers.Seller.Created"/>
        [ProtoMember(2)]
        public Guid Created { get; private set; }

        public Version GetDtoVersion() => new Version(1, 0);
    }
}
