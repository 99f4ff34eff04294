/*
 * Shapes a points-liability payload whose members are spelled in snake_case, with DateInfo for the
 * check time, OmniboostMetadata for the identifiers, and items whose amounts sit one level deeper
 * inside PointItemJson.
 */
using System.Collections.Generic;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Checks.JsonObjects.Omniboost
{
    public class PointsLiabilityPayloadJson
    {
        public string external_id { get; set; }
        public string phone_number { get; set; }

        public DateInfo check_time { get; set; }
        public string expire_date { get; set; }
        public decimal amount { get; set; }
        public decimal exchanged { get; set; }
        public OmniboostMetadata metadata { get; set; }

        /// <summary>
        /// Each entry nests its amount under item, unlike the flat amount on RedeemItem entries.
        /// </summary>
        public IEnumerable<Item> items { get; set; }

    }
    public class Item
    {
        public PointItemJson item { get; set; }
    }
    public class PointItemJson
    {        
        public decimal amount { get; set; }
    }
}
