/*
 * Carries a sale's loyalty state: the provider type, the customer, the purchase confirmation, the
 * redeem codes and keys that were entered, value summaries for codes, keys and deals, and per-line
 * discounts. LoyaltyMetadata owns all these lists, exposes them read-only and changes them only
 * through its Add, Remove, Clear and Update methods; each constructor starts any list it is not
 * given as empty. The Add methods for summaries and discounts return the new object, so callers
 * can later adjust its value in place. Equality compares every field by value.
 */
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using Newtonsoft.Json;
using Weltetor.Wildcat.Domain.Abstractions.Constants;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Metadata.Loyalty;

/// <summary>
/// A discount amount on one sale line item, together with the loyalty line type it came from and,
/// once it is set, the matching order line item id.
/// </summary>
public class LineItemDiscount
{
    public LineItemDiscount(string saleLineItemId, decimal discountValue, LoyaltyLineItemTypes loyaltyLineItemType)
    {
        SaleLineItemId = saleLineItemId;
        DiscountValue = discountValue;
        LoyaltyLineItemType = loyaltyLineItemType;
    }
    
    public string SaleLineItemId { get; }
    public decimal DiscountValue { get; private set; }
    public LoyaltyLineItemTypes LoyaltyLineItemType { get; }
    /// <summary>
    /// [JsonProperty] lets Newtonsoft.Json fill this private setter when reading, because the
    /// constructor has no parameter for it; otherwise it stays null until SetOrderLineItemId is
    /// called.
    /// </summary>
    [JsonProperty]
    public string? OrderLineItemId { get; private set; }

    public void SetOrderLineItemId(string orderLineItemId)
    {
        OrderLineItemId = orderLineItemId;
    }

    /// <summary>
    /// Compares all four fields; object.Equals treats two null order line ids as equal, so
    /// discounts that have not been linked yet can still match.
    /// </summary>
    public override bool Equals(object? obj)
    {
        if (obj is not LineItemDiscount discount)
        {
            return false;
        }

        return discount.SaleLineItemId.Equals(SaleLineItemId) &&
               discount.DiscountValue.Equals(DiscountValue) &&
               discount.LoyaltyLineItemType.Equals(LoyaltyLineItemType) &&
               object.Equals(discount.OrderLineItemId, OrderLineItemId);
    }

    public void IncreaseDiscountValue(decimal value)
    {
        DiscountValue += value;
    }
    
    /// <summary>
    /// Nothing clamps the result: a value of 5 decreased by 7 leaves -2.
    /// </summary>
    public void DecreaseDiscountValue(decimal value)
    {
        DiscountValue -= value;
    }
    
    public void SetDiscountValue(decimal value)
    {
        DiscountValue = value;
    }
    
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }
}

public class LoyaltyMetadata: IMetadata
{
    /// <summary>
    /// The summary and discount lists are created once per instance and only changed in place.
    /// </summary>
    private readonly List<LoyaltySummary> _redeemCodeSummary;
    private readonly List<LoyaltySummary> _redeemKeySummary;
    private readonly List<LoyaltySummary> _dealSummary;
    private readonly List<LineItemDiscount> _lineItemDiscounts;
    /// <summary>
    /// Not readonly, because Update swaps in the caller's lists.
    /// </summary>
    private List<string> _redeemCodes;
    private List<string> _redeemKeys;

    /// <summary>
    /// Used when reading from JSON; any list that is absent or null starts empty.
    /// </summary>
    [JsonConstructor]
    public LoyaltyMetadata(LoyaltyProviderType loyaltyProviderType, CustomerSlimInfo customerInfo, bool isNewCustomer, string? purchaseConfirmation, List<string>? redeemCodes, List<string>? redeemKeys, List<LoyaltySummary>? redeemCodeSummary, List<LoyaltySummary>? redeemKeySummary, List<LoyaltySummary>? dealSummary, List<LineItemDiscount>? lineItemDiscounts)
    {
        LoyaltyProviderType = loyaltyProviderType;
        CustomerInfo = customerInfo;
        IsNewCustomer = isNewCustomer;
        PurchaseConfirmation = purchaseConfirmation;
        _redeemCodes =  redeemCodes ?? new List<string>();
        _redeemKeys = redeemKeys ?? new List<string>();
        _redeemCodeSummary = redeemCodeSummary ?? new List<LoyaltySummary>();
        _redeemKeySummary = redeemKeySummary ?? new List<LoyaltySummary>();
        _dealSummary = dealSummary ?? new List<LoyaltySummary>();
        _lineItemDiscounts = lineItemDiscounts ?? new List<LineItemDiscount>();
    }
    
    /// <summary>
    /// Starts from a customer and the redeem codes or keys entered, with no purchase confirmation
    /// and with empty summaries and discounts.
    /// </summary>
    public LoyaltyMetadata(LoyaltyProviderType loyaltyProviderType, CustomerSlimInfo customerInfo, bool isNewCustomer, List<string>? redeemCodes, List<string>? redeemKeys)
    {
        LoyaltyProviderType = loyaltyProviderType;
        CustomerInfo = customerInfo;
        IsNewCustomer = isNewCustomer;
        _redeemCodes =  redeemCodes ?? new List<string>();
        _redeemKeys = redeemKeys ?? new List<string>();
        _redeemCodeSummary = new List<LoyaltySummary>();
        _redeemKeySummary = new List<LoyaltySummary>();
        _dealSummary = new List<LoyaltySummary>();
        _lineItemDiscounts = new List<LineItemDiscount>();
    }

    /// <summary>
    /// Starts with no codes, keys, summaries or discounts, holding only the customer and an
    /// optional purchase confirmation.
    /// </summary>
    public LoyaltyMetadata(LoyaltyProviderType loyaltyProviderType, CustomerSlimInfo customerInfo,
        bool isNewCustomer, string? purchaseConfirmation)
    {
        LoyaltyProviderType = loyaltyProviderType;
        CustomerInfo = customerInfo;
        IsNewCustomer = isNewCustomer;
        PurchaseConfirmation = purchaseConfirmation;
        _redeemCodes = new List<string>();
        _redeemKeys = new List<string>();
        _redeemCodeSummary = new List<LoyaltySummary>();
        _redeemKeySummary = new List<LoyaltySummary>();
        _dealSummary = new List<LoyaltySummary>();
        _lineItemDiscounts = new List<LineItemDiscount>();
    }

    public LoyaltyProviderType LoyaltyProviderType { get; private set; }

    public CustomerSlimInfo? CustomerInfo { get; private set; }
    public bool IsNewCustomer { get; private set; }
    public string? PurchaseConfirmation { get; private set; }

    /// <summary>
    /// Each collection property returns the list itself, so later Add, Remove or Update calls show
    /// through a reference that was handed out earlier, except after Update has replaced the code
    /// or key list.
    /// </summary>
    public IReadOnlyCollection<string> RedeemCodes => _redeemCodes;

    public IReadOnlyCollection<string> RedeemKeys => _redeemKeys;

    public IReadOnlyCollection<LoyaltySummary> RedeemCodeSummary => _redeemCodeSummary;

    public IReadOnlyCollection<LoyaltySummary> RedeemKeySummary => _redeemKeySummary;

    public IReadOnlyCollection<LoyaltySummary> DealSummary => _dealSummary;

    public IReadOnlyCollection<LineItemDiscount> LineItemDiscounts => _lineItemDiscounts;
    
    /// <summary>
    /// Replaces the provider, customer, new-customer flag and both the code and key lists, and
    /// leaves summaries, line discounts and the purchase confirmation as they were. A null list
    /// becomes empty, so passing null clears those codes or keys.
    /// </summary>
    public void Update(LoyaltyProviderType type, CustomerSlimInfo customerInfo, bool isNewCustomer, List<string>? redeemCodes, List<string>? redeemKeys)
    {
        LoyaltyProviderType = type;
        CustomerInfo = customerInfo;
        IsNewCustomer = isNewCustomer;
        _redeemCodes =  redeemCodes ?? new List<string>();
        _redeemKeys = redeemKeys ?? new List<string>();
    }
    
    /// <summary>
    /// Acts for only one provider type and does nothing for any other. It drops the customer, the
    /// redeem keys and the key summaries, but keeps redeem codes, code summaries, deals and line
    /// discounts.
    /// </summary>
    public void RemoveCustomer()
    {
        if (LoyaltyProviderType == LoyaltyProviderType.Como)
        {
            CustomerInfo = null;
            IsNewCustomer = false;
            _redeemKeys?.Clear();
            _redeemKeySummary?.Clear();
        }
    }
    
    /// <summary>
    /// Duplicates are allowed, so adding the same code twice stores it twice.
    /// </summary>
    public void AddRedeemCode(string code)
    {
        _redeemCodes.Add(code);
    }

    /// <summary>
    /// Removes only the first matching code; a code that is not in the list is ignored.
    /// </summary>
    public void RemoveRedeemCode(string code)
    {
        _redeemCodes.Remove(code);
    }

    public void AddRedeemKey(string key)
    {
        _redeemKeys.Add(key);
    }
    
    public void RemoveRedeemKey(string key)
    {
        _redeemKeys.Remove(key);
    }

    /// <summary>
    /// Creates the summary here and returns it so the caller can change its value later; two
    /// entries with the same Id and Value count as equal.
    /// </summary>
    public LoyaltySummary AddRedeemCodeSummary(string id, decimal value)
    {
        var summary = new LoyaltySummary(id, value);
        _redeemCodeSummary.Add(summary);
        return summary;
    }
    
    /// <summary>
    /// Matches by value, not by instance: it removes the first summary with the same Id and Value,
    /// which may be a different object from the one passed in.
    /// </summary>
    public void RemoveRedeemCodeSummary(LoyaltySummary loyaltySummary)
    {
        _redeemCodeSummary.Remove(loyaltySummary);
    }

    public void ClearRedeemCodeSummary()
    {
        _redeemCodeSummary.Clear();
    }
    
    public LoyaltySummary AddRedeemKeySummary(string id, decimal value)
    {
        var summary = new LoyaltySummary(id, value);
        _redeemKeySummary.Add(summary);
        return summary;
    }
    
    public void RemoveRedeemKeySummary(LoyaltySummary loyaltySummary)
    {
        _redeemKeySummary.Remove(loyaltySummary);
    }
    
    public void ClearRedeemKeySummary()
    {
        _redeemKeySummary.Clear();
    }

    public LoyaltySummary AddDealSummary(string id, decimal value)
    {
        var summary = new LoyaltySummary(id, value);
        _dealSummary.Add(summary);
        return summary;
    }
    
    public void RemoveDealSummary(LoyaltySummary loyaltySummary)
    {
        _dealSummary.Remove(loyaltySummary);
    }
    
    public void ClearDealSummary()
    {
        _dealSummary.Clear();
    }

    /// <summary>
    /// Returns the new discount so the caller can set its order line id or change its value
    /// afterwards.
    /// </summary>
    public LineItemDiscount AddLineItemDiscount(string saleLineItemId, decimal discountValue, LoyaltyLineItemTypes loyaltyLineItemType)
    {
        var discount = new LineItemDiscount(saleLineItemId, discountValue, loyaltyLineItemType);
        _lineItemDiscounts.Add(discount);
        return discount;
    }
    
    /// <summary>
    /// Like the summary removals, this matches by value across all four fields and removes only the
    /// first equal discount.
    /// </summary>
    public void RemoveLineItemDiscount(LineItemDiscount item)
    {
        _lineItemDiscounts.Remove(item);
    }

    public void ClearLineItemDiscounts()
    {
        _lineItemDiscounts.Clear();
    }

    public void SetPurchaseConfirmation(string purchaseConfirmation)
    {
        PurchaseConfirmation = purchaseConfirmation;
    }

    /// <summary>
    /// Every list is compared with SequenceEqual, so the same items in a different order make two
    /// instances unequal, and each element uses its own Equals. CustomerInfo and
    /// PurchaseConfirmation go through object.Equals, so two nulls match.
    /// </summary>
    public override bool Equals(object? obj)
    {
        if (obj is not LoyaltyMetadata loyaltyMetadata)
        {
            return false;
        }

        return loyaltyMetadata.RedeemCodes.SequenceEqual(RedeemCodes) &&
               loyaltyMetadata.RedeemKeys.SequenceEqual(RedeemKeys) &&
               loyaltyMetadata.LoyaltyProviderType.Equals(LoyaltyProviderType) &&
               object.Equals(loyaltyMetadata.CustomerInfo, CustomerInfo) &&
               loyaltyMetadata.IsNewCustomer.Equals(IsNewCustomer) &&
               loyaltyMetadata.RedeemCodeSummary.SequenceEqual(RedeemCodeSummary) &&
               loyaltyMetadata.RedeemKeySummary.SequenceEqual(RedeemKeySummary) &&
               loyaltyMetadata.DealSummary.SequenceEqual(DealSummary) &&
               loyaltyMetadata.LineItemDiscounts.SequenceEqual(LineItemDiscounts) &&
               object.Equals(loyaltyMetadata.PurchaseConfirmation, PurchaseConfirmation);
    }

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    public string GetMetadataType() => MetadataTypes.Loyalty;
}

/// <summary>
/// An id paired with a decimal amount; the id is fixed, while the amount can be raised, lowered or
/// replaced after creation.
/// </summary>
public class LoyaltySummary
{
    [JsonConstructor]
    public LoyaltySummary(string id, decimal value)
    {
        Id = id;
        Value = value;
    }

    public string Id { get; }
    public decimal Value { get; private set; }

    /// <summary>
    /// Equal when both Id and Value match; for example, ("A", 10m) equals ("A", 10.0m) because
    /// decimal equality ignores trailing zeros.
    /// </summary>
    public override bool Equals(object? obj)
    {
        if (obj is not LoyaltySummary summary)
        {
            return false;
        }

        return summary.Id.Equals(Id) &&
               summary.Value.Equals(Value);
    }
    
    public void IncreaseValue(decimal value)
    {
        Value += value;
    }
    
    /// <summary>
    /// Has no lower bound: a value of 3 decreased by 5 gives -2.
    /// </summary>
    public void DecreaseValue(decimal value)
    {
        Value -= value;
    }
    
    public void SetValue(decimal value)
    {
        Value = value;
    }

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }
}
