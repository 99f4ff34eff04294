/*
 * Wallet details attached to a sale, serialized with Newtonsoft.Json. The attributed constructor
 * rebuilds every property, while the short constructor sets only the wallet number. Id, number,
 * number type, customer info and linking number are fixed after construction. The draft wallet Id,
 * discount, customer Id, new-customer flag and balance can change later through their setters.
 */
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.Models;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using Newtonsoft.Json;
using Weltetor.Wildcat.Domain.Abstractions.Constants;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Metadata.Wallets;

public class WalletMetadata : IMetadata
{
    [JsonConstructorAttribute]
    public WalletMetadata(
        string? id,
        string? prepaidWalletNumber,
        WalletNumberTypes prepaidWalletNumberType,
        Guid? draftPrepaidWalletId,
        Guid? discountId, 
        Guid? customerId,
        CustomerSlimInfo? customerInfo,
        bool isNewCustomer,
        string? linkingWalletnumber,
        Money balance)
    {
        Id = id;
        PrepaidWalletNumber = prepaidWalletNumber;
        PrepaidWalletNumberType = prepaidWalletNumberType;
        DraftPrepaidWalletId = draftPrepaidWalletId;
        // These values go through the same setters that later updates use, so construction and
        // later changes assign them the same way.
        SetDiscountId(discountId);
        SetCustomerId(customerId);
        CustomerInfo = customerInfo;
        SetIsNewCustomer(isNewCustomer);
        LinkingWalletnumber = linkingWalletnumber;
        SetBalance(balance);
    }
    
    /// <summary>
    /// Every other property keeps its default: nulls, IsNewCustomer false, and the enum's default
    /// value for PrepaidWalletNumberType.
    /// </summary>
    public WalletMetadata(string? prepaidWalletNumber)
    {
        PrepaidWalletNumber = prepaidWalletNumber;
    }
    
    public string? Id { get; }

    public string? PrepaidWalletNumber { get; }
    
    public WalletNumberTypes PrepaidWalletNumberType { get; }
    
    public Guid? DraftPrepaidWalletId { get; private set; }
    
    public Guid? DiscountId { get; private set; }
    
    public Guid? CustomerId { get; private set; }
    
    public CustomerSlimInfo? CustomerInfo { get; }
    
    public bool IsNewCustomer { get; private set; }
    
    public string? LinkingWalletnumber { get; }
    
    /// <summary>
    /// Nullable because the short constructor never sets it, although SetBalance itself takes a
    /// non-nullable Money.
    /// </summary>
    public Money? Balance { get; private set; }

    public void SetDraftPrepaidWalletId(Guid? walletId)
    {
        DraftPrepaidWalletId = walletId;
    }
    
    public void SetCustomerId(Guid? customerId)
    {
        CustomerId = customerId;
    }

    public void SetDiscountId(Guid? discountId)
    {
        DiscountId = discountId;
    }

    public void SetIsNewCustomer(bool isNewCustomer)
    {
        IsNewCustomer = isNewCustomer;
    }

    public void SetBalance(Money balance)
    {
        Balance = balance;
    }

    /// <summary>
    /// Reports this metadata kind as MetadataTypes.Wallet.
    /// </summary>
    public string GetMetadataType()
    {
        return MetadataTypes.Wallet;
    }
}
