using Weltetor.Wildcat.Domain.Abstractions.Enums;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Integrations.Values.Fortnox
{
    /// <summary>
    /// Values for Fortnox Integration.
    /// </summary>
    [ProtoContract]
    public class FortnoxValues
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="accountNumber"></param>
        public FortnoxValues(string accountNumber)
        {
            // Stores the value as given; an empty account number is not rejected here.
            AccountNumber = accountNumber;
        }

        /// <summary>
        /// Empty Constructor
        /// </summary>
        public FortnoxValues()
        {
        }

        /// <summary>
        /// Fortnox Account Number to map to this OutletId.
        /// </summary>
        [ProtoMember(13)]
        public string? AccountNumber { get; set;  }
    }
}
