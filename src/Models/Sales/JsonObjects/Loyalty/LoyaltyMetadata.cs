/*
 * Holds the loyalty data attached to a check or order: redeem codes and keys, the provider,
 * customer details and new-customer flag, code, key and deal summaries, line item discounts and a
 * purchase confirmation. RemoveCustomer strips the customer-linked parts. Equals compares every
 * field, using SameList for the lists, and relies on LoyaltySummary and LineItemDiscount to define
 * element equality.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Checks.JsonObjects;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.Sales.JsonObjects.Loyalty
{
  public class LoyaltyMetadata
  {
    public List<string> RedeemCodes { get; set; }
    public List<string> RedeemKeys { get; set; }
    public LoyaltyProviderType LoyaltyProviderType { get; set; }
    public CustomerInfo CustomerInfo { get; set; }
    public bool IsNewCustomer { get; set; }
    public List<LoyaltySummary> RedeemCodeSummary { get; set; }
    public List<LoyaltySummary> RedeemKeySummary { get; set; }
    public List<LoyaltySummary> DealSummary { get; set; }

    public List<LineItemDiscount> LineItemDiscounts { get; set; }

    public string PurchaseConfirmation { get; set; }

    public void RemoveCustomer()
    {
      // For any provider other than Como, nothing changes. Even for Como, RedeemCodes and
      // RedeemCodeSummary are kept.
      if (LoyaltyProviderType == LoyaltyProviderType.Como)
      {
        CustomerInfo = null;
        IsNewCustomer = false;
        RedeemKeys = null;
        RedeemKeySummary = null;
      }
    }

    /// <summary>
    /// Lists compare with SequenceEqual, so order matters; two null lists count as equal, one null
    /// and one not as unequal.
    /// </summary>
    public override bool Equals(object obj)
    {
      var itemLoyaltyMetaData = obj as LoyaltyMetadata;

      if (itemLoyaltyMetaData != null && SameList(itemLoyaltyMetaData.RedeemCodes, this.RedeemCodes) && SameList(itemLoyaltyMetaData.RedeemKeys, this.RedeemKeys))
      {
        // CustomerInfo has no Equals override, so it matches only when both are null or the same
        // instance.
        return itemLoyaltyMetaData.LoyaltyProviderType.Equals(this.LoyaltyProviderType) && object.Equals(itemLoyaltyMetaData.CustomerInfo, this.CustomerInfo)
          && itemLoyaltyMetaData.IsNewCustomer.Equals(this.IsNewCustomer) && SameList(itemLoyaltyMetaData.RedeemCodeSummary, this.RedeemCodeSummary)
          && SameList(itemLoyaltyMetaData.RedeemKeySummary, this.RedeemKeySummary) && SameList(itemLoyaltyMetaData.DealSummary, this.DealSummary)
          && SameList(itemLoyaltyMetaData.LineItemDiscounts, this.LineItemDiscounts) && string.Equals(itemLoyaltyMetaData.PurchaseConfirmation, this.PurchaseConfirmation);
      }

      return false;
    }

    private static bool SameList<T>(List<T> first, List<T> second)
    {
      // Example: an empty list against null gives false, and two empty lists give true.
      return first == null ? second == null : second != null && first.SequenceEqual(second);
    }

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }
  }

  public class LoyaltySummary
  {
    public string Id { get; set; }
    public decimal Value { get; set; }

    public override bool Equals(object obj)
    {
      var loyaltySummary = obj as LoyaltySummary;

      // Id is compared by calling Equals on obj's value, so a null Id on obj throws; Value
      // compares as a decimal, so 1.0 matches 1.00.
      if (loyaltySummary != null && loyaltySummary.Id.Equals(this.Id))
      {
        return loyaltySummary.Value.Equals(this.Value);
      }

      return false;
    }

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }
  }
}
