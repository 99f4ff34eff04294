/*
 * Holds a percentage as a fraction from 0 to 1, built either from whole percents or from the
 * fraction itself, and compared by that fraction.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects
{
    [ProtoContract]
    public class PercentValue : ValueObject<PercentValue>
    {
        public PercentValue(int percent)
        {
            if (percent < 0 || percent > 100)
            {
                throw new ArgumentOutOfRangeException(nameof(percent), "The value needs to be in range 0-100");
            }
            // Whole percents are scaled down, e.g. 25 becomes 0.25, so Value stays within 0 to 1
            // after the check above.
            Value = ((decimal)percent) / 100;
        }

        public PercentValue(decimal decimalValue)
        {
            if (decimalValue < 0 || decimalValue > 1)
            {
                throw new ArgumentOutOfRangeException(nameof(decimalValue), "The value needs to be in range 0-1");
            }
            Value = decimalValue;
        }

        // To be used by serializers only
        private PercentValue()
        {
        }

        [ProtoMember(1)]
        public decimal Value { get; private set; }

        /// <summary>
        /// Copies through the decimal constructor, which repeats the 0 to 1 check.
        /// </summary>
        public override PercentValue CopyOf()
        {
            return new PercentValue(Value);
        }

        protected override IEnumerable<object> GetEqualityComponents()
        {
            yield return Value;
        }
    }
}
