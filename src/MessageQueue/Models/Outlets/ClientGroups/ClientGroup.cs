/*
 * Describes a client group for one outlet as a protobuf-net contract reporting DTO version 1.3. It
 * holds a name, a VoucherTracking value, five free-form Custom strings and created, modified and
 * optional deleted times. The constructor takes the Custom strings in order 1–5, but OutletId and
 * Custom5 use the highest tags, 11 and 12. Any new member must take a number above 12.
 */
using System;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Outlets.ClientGroups
{
    [ProtoContract]
    public class ClientGroup : IMessageQueueDto
    {
        [ProtoMember(1)]
        public Guid Id { get; set; }

        [ProtoMember(2)]
        public string Name { get; set; }

        [ProtoMember(3)]
        public VoucherTracking VoucherTracking { get; set; }

        [ProtoMember(4)]
        public string Custom1 { get; set; }

        [ProtoMember(5)]
        public string Custom2 { get; set; }

        [ProtoMember(6)]
        public string Custom3 { get; set; }

        [ProtoMember(7)]
        public string Custom4 { get; set; }

        [ProtoMember(8)]
        public DateTime? Deleted { get; set; }

        [ProtoMember(9)]
        public DateTime Created { get; set; }

        [ProtoMember(10)]
        public DateTime Modified { get; set; }

        /// <summary>
        /// Tag 11 sits after the timestamps even though OutletId identifies the owner. The tag, not
        /// the position, is what goes on the wire.
        /// </summary>
        [ProtoMember(11)]
        public Guid OutletId { get; set; }

        [ProtoMember(12)]
        public string Custom5 { get; set; }

        /// <summary>
        /// Parameters follow Custom1–Custom5 and then the timestamps and OutletId. Each one is
        /// assigned by name, so this order differs from the tag order without effect.
        /// </summary>
        public ClientGroup(Guid id, string name, VoucherTracking voucherTracking, string custom1,
            string custom2, string custom3, string custom4, string custom5, DateTime? deleted, DateTime created, DateTime modified, Guid outletId)
        {
            Id = id;
            Name = name;
            VoucherTracking = voucherTracking;
            Custom1 = custom1;
            Custom2 = custom2;
            Custom3 = custom3;
            Custom4 = custom4;
            Custom5 = custom5;
            Deleted = deleted;
            Created = created;
            Modified = modified;
            OutletId = outletId;
        }

        public ClientGroup() {}

        public Version GetDtoVersion()
        {
            return new Version(1, 3);
        }
    }

}
