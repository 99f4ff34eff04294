/*
 * Carries a pre-order's name, attendee count, status, and activation and cancellation stamps as a
 * mutable value object whose equality components are all six fields, so every mutating method
 * changes those components. Status and cancellation are set separately: Cancel records who
 * cancelled and when but leaves PreOrderStatus as it was, and SetPreOrderStatus changes only the
 * status.
 */
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.Extensions;
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects
{
    [ProtoContract]
    public class PreOrderInfo : ValueObject<PreOrderInfo>
    {
        [Newtonsoft.Json.JsonConstructor]
        public PreOrderInfo(
            string name,
            int noOfAttendees,
            PreOrderStatuses preOrderStatus,
            DateTime? activatedAt,
            string cancelActor,
            DateTime? canceledAt)
        {
            Name = name;
            NoOfAttendees = noOfAttendees;
            PreOrderStatus = preOrderStatus;
            ActivatedAt = activatedAt;
            CancelActor = cancelActor;
            CanceledAt = canceledAt;
        }

        /// <summary>
        /// Status-only form; Name stays null, NoOfAttendees 0 and both timestamps null until set.
        /// </summary>
        public PreOrderInfo(PreOrderStatuses preOrderStatus)
        {
            PreOrderStatus = preOrderStatus;
        }

        // To be used by serializers only.
        private PreOrderInfo()
        {
        }

        [ProtoMember(1)]
        public string Name { get; private set; }

        [ProtoMember(2)]
        public int NoOfAttendees { get; private set; }

        [ProtoMember(3)]
        public PreOrderStatuses PreOrderStatus { get; private set; }

        [ProtoMember(4)]
        public DateTime? ActivatedAt { get; private set; }

        [ProtoMember(5)]
        public string CancelActor { get; private set; }

        [ProtoMember(6)]
        public DateTime? CanceledAt { get; private set; }

        /// <summary>
        /// Stamps the current UTC time on each call, so activating twice overwrites the first
        /// ActivatedAt; any cancel data is kept.
        /// </summary>
        public void Activate()
        {
            PreOrderStatus = PreOrderStatuses.Activated;
            ActivatedAt = DateTime.UtcNow;
        }

        public void Cancel(string actor)
        {
            // A blank actor throws ArgumentException before anything is written, so a failed call
            // leaves earlier cancel data intact.
            if (actor.IsNullEmptyOrWhiteSpace())
            {
                throw new ArgumentException("Cancel actor could not have null, empty or white space.");
            }

            CanceledAt = DateTime.UtcNow;
            CancelActor = actor;
        }

        public void SetPreOrderStatus(PreOrderStatuses preOrderStatus)
        {
            PreOrderStatus = preOrderStatus;
        }

        public override PreOrderInfo CopyOf()
        {
            // The copy keeps all six fields, including the original timestamps, rather than taking
            // new ones.
            return new PreOrderInfo(Name, NoOfAttendees, PreOrderStatus, ActivatedAt, CancelActor, CanceledAt);
        }

        protected override IEnumerable<object> GetEqualityComponents()
        {
            yield return Name;
            yield return NoOfAttendees;
            yield return PreOrderStatus;
            yield return ActivatedAt;
            yield return CancelActor;
            yield return CanceledAt;
        }
    }
}
