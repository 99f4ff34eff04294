/*
 * Describes one attendee of a checkout, as a contract that Newtonsoft.Json builds through the
 * annotated constructor and protobuf-net through the private one, filling properties by tag.
 */
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Checks.JsonObjects;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using Newtonsoft.Json;
using ProtoBuf;
using System;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Sales.Checkouts
{
    [ProtoContract]
    public class CheckoutAttendee : IMessageQueueDto
    {
        [JsonConstructor]
        public CheckoutAttendee(Guid id, Guid? companyMemberId, CustomerInfo customer, bool isHost, string? pin, AttendeeStatuses status, DateTime? confirmedAt)
        {
            Id = id;
            CompanyMemberId = companyMemberId;
            Customer = customer;
            IsHost = isHost;
            Pin = pin;
            Status = status;
            ConfirmedAt = confirmedAt;
        }

        private CheckoutAttendee()
        { }

        [ProtoMember(1)]
        public Guid Id { get; set; }
        [ProtoMember(2)]
        public Guid? CompanyMemberId { get; set; }
        [ProtoMember(3)]
        public CustomerInfo Customer { get; set; }
        [ProtoMember(4)]
        public bool IsHost { get; set; }
        /// <summary>
        /// Pin and ConfirmedAt may be null. protobuf-net writes nothing for a null value and reads
        /// an absent tag back as null.
        /// </summary>
        [ProtoMember(5)]
        public string? Pin { get; set; }
        [ProtoMember(6)]
        public AttendeeStatuses Status { get; set; }
        [ProtoMember(7)]
        public DateTime? ConfirmedAt { get; set; }

        /// <summary>
        /// Returns a new Version(1, 0) on every call. This is separate from the 1.2 that Checkout
        /// reports, even though attendees travel inside a checkout.
        /// </summary>
        public Version GetDtoVersion()
        {
            return new Version(1, 0);
        }
    }
}
