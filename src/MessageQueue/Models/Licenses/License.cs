/*
 * Describes one license as a protobuf-net contract reporting DTO version 1.0. It holds the
 * license's validity window, usage timestamps, status, monthly price and control-unit registration
 * details. It refers to its pool and type only by LicensePoolId and LicenseTypeId, not by
 * embedding those objects. A receiver must look them up separately.
 */
using System;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Licenses
{
    [ProtoContract]
    public class License : IMessageQueueDto
    {
        [ProtoMember(1)]
        public Guid Id { get; set; }

        [ProtoMember(2)]
        public string Name { get; set; }

        [ProtoMember(3)]
        public DateTime StartDate { get; set; }

        /// <summary>
        /// A null end date is not written to the stream, and it arrives as null. FirstUsed,
        /// LastUsed, Deleted and Disabled behave the same way.
        /// </summary>
        [ProtoMember(4)]
        public DateTime? EndDate { get; set; }

        [ProtoMember(5)]
        public DateTime? FirstUsed { get; set; }

        [ProtoMember(6)]
        public DateTime? LastUsed { get; set; }

        [ProtoMember(7)]
        public LicenseStatus Status { get; set; }

        [ProtoMember(8)]
        public Money PricePerMonth { get; set; }

        /// <summary>
        /// Holds only the id. The pool's own data travels in a separate LicensePool message.
        /// </summary>
        [ProtoMember(9)]
        public Guid LicensePoolId { get; set; }

        [ProtoMember(10)]
        public Guid LicenseTypeId { get; set; }

        [ProtoMember(11)]
        public DateTime? Deleted { get; set; }

        /// <summary>
        /// DeletedReason is independent of Deleted. The constructor accepts any combination, such
        /// as a reason with a null Deleted.
        /// </summary>
        [ProtoMember(12)]
        public string DeletedReason { get; set; }

        [ProtoMember(13)]
        public DateTime? Disabled { get; set; }

        [ProtoMember(14)]
        public DateTime Created { get; set; }

        [ProtoMember(15)]
        public DateTime Modified { get; set; }

        /// <summary>
        /// Unlike ExpressClient, this constructor stores the ControlUnitData argument as passed,
        /// without calling CopyOf.
        /// </summary>
        [ProtoMember(16)]
        public ControlUnitData? ControlUnitData { get; set; }

        /// <summary>
        /// The registration status is a separate member from ControlUnitData. Either can be set
        /// without the other.
        /// </summary>
        [ProtoMember(17)]
        public LicenseControlUnitRegistrationStatus ControlUnitRegistrationStatus { get; set; }

        public License(Guid id, string name, DateTime startDate, DateTime? endDate, DateTime? firstUsed, DateTime? lastUsed, LicenseStatus status, Money pricePerMonth, Guid licensePoolId, Guid licenseTypeId, DateTime? deleted, string deletedReason, DateTime? disabled, DateTime created, DateTime modified, ControlUnitData? controlUnitData, LicenseControlUnitRegistrationStatus controlUnitRegistrationStatus)
        {
            Id = id;
            Name = name;
            StartDate = startDate;
            EndDate = endDate;
            FirstUsed = firstUsed;
            LastUsed = lastUsed;
            Status = status;
            PricePerMonth = pricePerMonth;
            LicensePoolId = licensePoolId;
            LicenseTypeId = licenseTypeId;
            Deleted = deleted;
            DeletedReason = deletedReason;
            Disabled = disabled;
            Created = created;
            Modified = modified;
            ControlUnitData = controlUnitData;
            ControlUnitRegistrationStatus = controlUnitRegistrationStatus;
        }

        public License() {}

        public Version GetDtoVersion()
        {
            return new Version(1, 0);
        }
    }
}
