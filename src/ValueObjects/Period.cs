/*
 * Represents a date range whose start may not come after its end, with a fixed wide UTC range used
 * as an unbounded period; both endpoints are yielded for equality.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects
{
    [ProtoContract]
    public class Period : ValueObject<Period>
    {
        /// <summary>
        /// Bounds for Infinity; both are UTC, and each read of Infinity builds a new Period from
        /// them.
        /// </summary>
        protected static readonly DateTime InfinityStart = new DateTime(1900, 01, 01, 0, 0, 0, DateTimeKind.Utc);
        protected static readonly DateTime InfinityEnd = new DateTime(2200, 01, 01, 0, 0, 0, DateTimeKind.Utc);

        [Newtonsoft.Json.JsonConstructor]
        public Period(DateTime from, DateTime to)
        {
            // DateTime.Compare looks only at ticks, so a start equal to the end is accepted and
            // Kind plays no part in the ordering.
            if (DateTime.Compare(from, to) > 0)
            {
                throw new ArgumentException("Invalid period, from cannot be less than to");
            }

            From = from;
            To = to;
        }

        // To be used by serializers only
        private Period()
        {
        }

        [ProtoMember(1)]
        public DateTime From { get; private set; }

        [ProtoMember(2)]
        public DateTime To { get; private set; }

        public static Period Infinity => new Period(InfinityStart, InfinityEnd);

        public override Period CopyOf()
        {
            return new Period(this.From, this.To);
        }

        protected override IEnumerable<object> GetEqualityComponents()
        {
            yield return From;
            yield return To;
        }
    }
}
