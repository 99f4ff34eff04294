/*
 * Describes a V3 redemption request with a transaction id, a whole-number amount, the customer's
 * phone and the check time.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Checks.JsonObjects.Omniboost.V3
{
    public class RedeemItemJson
    {
        public string transaction_id { get; set; }
        public long amount { get; set; }
        public PhoneNumberPayloadJson customer { get; set; }
        public DateInfo check_time { get; set; }
    }
}
