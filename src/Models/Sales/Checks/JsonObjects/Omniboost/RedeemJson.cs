/*
 * Defines the redeem payload, its flat per-item amounts, and DateInfo, which the V3 payloads in
 * the child namespace also use for check_time.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Checks.JsonObjects.Omniboost
{
    public class RedeemJson
    {
        public string external_id { get; set; }

        public string phone_number { get; set; }

        public DateInfo check_time { get; set; }

        public decimal amount { get; set; }
        public RedeemItem[] items { get; set; }
    }

    public class RedeemItem {
        public decimal amount { get; set; }
    }
    public class DateInfo {
        public string date { get; set; }
        public string timezone { get; set; }
        /// <summary>
        /// A long, so it is written as a JSON number and not as a string.
        /// </summary>
        public long timezone_type { get; set; }
    }
}
