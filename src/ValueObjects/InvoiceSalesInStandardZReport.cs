using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Newtonsoft.Json;
using ProtoBuf;
using System.Collections.Generic;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects
{
    /// <summary>
    /// Represents enabling/disabling of sales in invoice on regular zreport reporting.<br />
    /// i.e. should sales in invoice be calculated in turnover in standard zreport report (not in separate sales in invoice report)?
    /// </summary>
    [ProtoContract]
    public class InvoiceSalesInStandardZReport : ValueObject<InvoiceSalesInStandardZReport>
    {
        /// <summary>
        /// A disabled setting records the current UTC time at construction. JSON deserialization
        /// also runs this constructor, so the stored timestamp is replaced with the time of
        /// reading.
        /// </summary>
        [JsonConstructor]
        public InvoiceSalesInStandardZReport(bool enabled)
        {
            Enabled = enabled;
            if (!enabled)
            {
                DisabledTimestamp = System.DateTime.UtcNow;
            }
            else
            {
                DisabledTimestamp = null;
            }
        }

        private InvoiceSalesInStandardZReport()
        {
            // required for proto
        }

        /// <summary>
        /// Report if sales in invoice is to be calculated on regular ZReport reporting.
        /// </summary>
        [ProtoMember(1)]
        public bool Enabled { get; private set; }

        /// <summary>
        /// Reports a time stamp when disabling has been applied last time.
        /// </summary>
        [ProtoMember(2)]
        public System.DateTime? DisabledTimestamp { get; private set; }

        /// <summary>
        /// A copy of a disabled setting gets a new timestamp, so it is usually not equal to the
        /// original.
        /// </summary>
        public override InvoiceSalesInStandardZReport CopyOf() => new InvoiceSalesInStandardZReport(Enabled);

        /// <summary>
        /// The timestamp takes part in equality, so two disabled settings created at different
        /// moments are not equal.
        /// </summary>
        protected override IEnumerable<object> GetEqualityComponents()
        {
            yield return Enabled;
            yield return DisabledTimestamp;
        }
    }
}
