/*
 * Holds one decimal balance, so it can represent fractional point balances.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Checks.JsonObjects.Omniboost.V3
{
    public class RetrievePointBalanceJson
    {
        public decimal balance { get; set; }
    }
}
