/*
 * Holds one loyalty discount on a sale line item: its value, line type and an optional order line
 * id. Equals matches two discounts only when all four fields agree. That lets LoyaltyMetadata
 * compare its discount lists with SequenceEqual.
 */
using Weltetor.Wildcat.Domain.Abstractions.Enums;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.Sales.JsonObjects.Loyalty
{
  public class LineItemDiscount
  {
    public string SaleLineItemId { get; set; }
    public decimal DiscountValue { get; set; }
    public LoyaltyLineItemTypes LoyaltyLineItemType { get; set; }

    public string OrderLineItemId { get; set; }

    /// <summary>
    /// Matches on SaleLineItemId, then value, type and OrderLineItemId; a null SaleLineItemId on obj
    /// throws.
    /// </summary>
    public override bool Equals(object obj)
    {
      var loyaltyDiscount = obj as LineItemDiscount;

      if (loyaltyDiscount != null && loyaltyDiscount.SaleLineItemId.Equals(this.SaleLineItemId))
      {
        // DiscountValue compares as a decimal value, so 2.5 and 2.50 count as equal.
        return loyaltyDiscount.DiscountValue.Equals(this.DiscountValue) && loyaltyDiscount.LoyaltyLineItemType.Equals(this.LoyaltyLineItemType)
          && string.Equals(loyaltyDiscount.OrderLineItemId, this.OrderLineItemId);
      }

      return false;
    }

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }
  }
}
