/*
 * Describes a V3 issue-point-liability request with long totals, while its items reuse RedeemItem
 * from the parent namespace with decimal amounts.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Checks.JsonObjects.Omniboost.V3
{
    public class IssuePointLiabilityJson
    {
        public string transaction_id { get; set; }
        public string expiration_date { get; set; }
        public string check_snapshot_id { get; set; }
        public long amount { get; set; }
        /// <summary>
        /// A whole number here, but a decimal in PointsLiabilityPayloadJson.
        /// </summary>
        public long exchanged { get; set; }
        public PhoneNumberPayloadJson customer { get; set; }
        public DateInfo check_time { get; set; }

        public RedeemItem[] items { get; set; }
    }
}
