/*
 * Holds a flag for whether invoice sales count in the standard Z report, plus the UTC time a false
 * flag was created; equality compares both.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects
{
    public class IncludeInvoiceSalesInStandardZReport : ValueObject<IncludeInvoiceSalesInStandardZReport>
    {
        [JsonConstructorAttribute]
        public IncludeInvoiceSalesInStandardZReport(bool value)
        {
            Value = value;
            // Only a false value gets a timestamp; true leaves it null.
            if (!value)
            {
                DisabledTimestamp = DateTime.UtcNow;
            }
        }
        private IncludeInvoiceSalesInStandardZReport()
        {
        }
        public bool Value { get; private set; }
        public DateTime? DisabledTimestamp { get; private set; }
        /// <summary>
        /// Goes through the public constructor, so copying a false value stamps the current time
        /// rather than keeping the original's.
        /// </summary>
        public override IncludeInvoiceSalesInStandardZReport CopyOf() => new IncludeInvoiceSalesInStandardZReport(Value);

        #region ValueObject
        protected override IEnumerable<object> GetEqualityComponents()
        {
            yield return Value;
            yield return DisabledTimestamp;
        }
        #endregion
    }
}
