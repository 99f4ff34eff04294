/*
 * Builds an add-greenstamps request that names the customer by phone number through
 * PhoneNumberPayloadJson, which the other V3 payloads reuse.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Checks.JsonObjects.Omniboost.V3
{
    public class AddGreenstampsJson
    {      
        public string transaction_id { get; set; }
        public decimal amount { get; set; }
        public PhoneNumberPayloadJson customer { get; set; }
        public DateInfo check_time { get; set; }
        /// <summary>
        /// A decimal, so fractional conversion rates are kept.
        /// </summary>
        public decimal currency_conversion { get; set; }

    }
    public class PhoneNumberPayloadJson
    {
        public string phone_number { get; set; }
    }
}
