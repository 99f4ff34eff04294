/*
 * Describes a V3 exchange request whose amount is a whole-number long, not a decimal.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Checks.JsonObjects.Omniboost.V3
{
    public class ExchangeJson
    {
        public string transaction_id { get; set; }
        public long amount { get; set; }
        public PhoneNumberPayloadJson customer { get; set; }

        public DateInfo check_time { get; set; }
    }
}
