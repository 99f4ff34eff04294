/*
 * A coupon record with its type, value, currency amounts and position, plus four lists recording,
 * by id, how much of it went to each check item, check payment, order item and order payment. The
 * lists are private and exposed read-only, so the Add, Remove and Clear methods are the only way
 * to change them; RedeemedAmount and Position have setters of their own. ICouponMetadata.Merge
 * renumbers coupons through SetPosition.
 */
using Newtonsoft.Json;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Metadata.ICoupon;

public class Coupon
{
    /// <summary>
    /// All four lists are non-null after either constructor; only NullEmptyItemAndPaymentLists can
    /// make them null.
    /// </summary>
    private List<CouponRedeemedValue> _checkItems;
    private List<CouponRedeemedValue> _checkPayments;
    private List<CouponRedeemedValue> _orderItems;
    private List<CouponRedeemedValue> _orderPayments;

    [JsonConstructor]
    public Coupon(string couponRef, string couponTypeName, decimal value, string currencyCode, string currencySymbol, Money amountValue, Money redeemedAmount,
        string objectRef, CouponTypes couponType, int position, string paymentMethodCode, CouponBenefitTypes benefitType, List<CouponRedeemedValue> checkItems, 
        List<CouponRedeemedValue> checkPayments, List<CouponRedeemedValue> orderItems, List<CouponRedeemedValue> orderPayments)
    {
        CouponRef = couponRef;
        CouponTypeName = couponTypeName;
        Value = value;
        CurrencyCode = currencyCode;
        CurrencySymbol = currencySymbol;
        AmountValue = amountValue;
        RedeemedAmount = redeemedAmount;
        ObjectRef = objectRef;
        CouponType = couponType;
        Position = position;
        PaymentMethodCode = paymentMethodCode;
        BenefitType = benefitType;

        // Null lists from JSON become empty, so Add and Remove work on any deserialized coupon.
        _checkItems = checkItems ?? [];
        _checkPayments = checkPayments ?? [];
        _orderItems = orderItems ?? [];
        _orderPayments = orderPayments ?? [];
    }

    public Coupon(string couponRef, string couponTypeName, decimal value, string currencyCode, string currencySymbol, Money amountValue, Money redeemedAmount,
        string objectRef, CouponTypes couponType, int position, string paymentMethodCode, CouponBenefitTypes benefitType)
    {
        CouponRef = couponRef;
        CouponTypeName = couponTypeName;
        Value = value;
        CurrencyCode = currencyCode;
        CurrencySymbol = currencySymbol;
        AmountValue = amountValue;
        RedeemedAmount = redeemedAmount;
        ObjectRef = objectRef;
        CouponType = couponType;
        Position = position;
        PaymentMethodCode = paymentMethodCode;
        BenefitType = benefitType;

        _checkItems = [];
        _checkPayments = [];
        _orderItems = [];
        _orderPayments = [];
    }

    public string CouponRef { get; }
    public string CouponTypeName { get; }
    public decimal Value { get; }
    public string CurrencyCode { get; }
    public string CurrencySymbol { get; }
    public Money AmountValue { get; }
    public Money RedeemedAmount { get; private set; }
    public string ObjectRef { get; }
    public CouponTypes CouponType { get; }
    public int Position { get; private set; }
    public string PaymentMethodCode { get; }

    public CouponBenefitTypes BenefitType { get; }
    /// <summary>
    /// Returns the backing list itself, so later Add or Remove calls show through a reference taken
    /// earlier.
    /// </summary>
    public IReadOnlyList<CouponRedeemedValue> CheckItems => _checkItems;

    public IReadOnlyList<CouponRedeemedValue> CheckPayments => _checkPayments;

    public IReadOnlyList<CouponRedeemedValue> OrderItems => _orderItems;

    public IReadOnlyList<CouponRedeemedValue> OrderPayments => _orderPayments;

    /// <summary>
    /// Replaces the redeemed amount; nothing here checks it against AmountValue.
    /// </summary>
    public void SetRedeemedAmount(Money redeemedAmount)
    {
        RedeemedAmount = redeemedAmount;
    }

    /// <summary>
    /// Position orders coupons; Merge in ICouponMetadata uses it to place source coupons after the
    /// destination's highest position.
    /// </summary>
    public void SetPosition(int position)
    {
        Position = position;
    }

    /// <summary>
    /// Appends without a duplicate check: adding the same id twice leaves two entries, and
    /// RemovedCheckItem removes only the first.
    /// </summary>
    public void AddCheckItem(Guid id, Money redeemedValue)
    {
        _checkItems.Add(new CouponRedeemedValue (id, redeemedValue));
    }

    /// <summary>
    /// Removes the first entry with the id; an unknown id is ignored.
    /// </summary>
    public void RemovedCheckItem(Guid id)
    {
        var item = _checkItems.FirstOrDefault(i => i.Id == id);
        if(item != null)
            _checkItems.Remove(item);
    }

    /// <summary>
    /// Clears check items only; the other three lists keep their entries.
    /// </summary>
    public void ClearCheckItems()
    {
        _checkItems.Clear();
    }

    public void AddCheckPayment(Guid id, Money redeemedValue)
    {
        _checkPayments.Add(new CouponRedeemedValue(id, redeemedValue));
    }

    public void RemoveCheckPayment(Guid id)
    {
        var item = _checkPayments.FirstOrDefault(i => i.Id == id);
        if (item != null)
            _checkPayments.Remove(item);
    }

    public void AddOrderItem(Guid id, Money redeemedValue)
    {
        _orderItems.Add(new CouponRedeemedValue (id, redeemedValue));
    }

    public void RemoveOrderItem(Guid id)
    {
        var item = _orderItems.FirstOrDefault(i => i.Id == id);
        if (item != null)
            _orderItems.Remove(item);
    }

    public void AddOrderPayment(Guid id, Money redeemedValue)
    {
        _orderPayments.Add(new CouponRedeemedValue(id, redeemedValue));
    }

    public void RemoveOrderPayment(Guid id)
    {
        var item = _orderPayments.FirstOrDefault(i => i.Id == id);
        if (item != null)
            _orderPayments.Remove(item);
    }

    /// <summary>
    /// Replaces each empty list with null and leaves non-empty ones as they are; afterwards that
    /// list's property returns null and an Add or Remove on it throws NullReferenceException.
    /// </summary>
    [Obsolete]
    public void NullEmptyItemAndPaymentLists()
    {
        if (_checkItems != null && _checkItems.Count == 0) _checkItems = null;
        if (_checkPayments != null && _checkPayments.Count == 0) _checkPayments = null;
        if (_orderItems != null && _orderItems.Count == 0) _orderItems = null;
        if (_orderPayments != null && _orderPayments.Count == 0) _orderPayments = null;
    }
}
