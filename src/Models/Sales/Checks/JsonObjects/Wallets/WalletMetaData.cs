/*
 * Is the JSON payload for a prepaid wallet and serves as both check and checkout metadata. It
 * holds the wallet number and its type, optional draft wallet, discount and customer ids, and
 * customer details.
 */
using System;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Checkouts;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Checks.JsonObjects.Wallets
{
  public class WalletMetaData : ICheckMetaData, ICheckoutMetaData
  {
    public string Id { get; set; }
    public string PrepaidWalletNumber { get; set; }
    public WalletNumberTypes PrepaidWalletNumberType { get; set; }
    public Guid? DraftPrepaidWalletId { get; set; }
    public Guid? DiscountId { get; set; }
    public Guid? CustomerId { get; set; }
    public CustomerInfo CustomerInfo { get; set; }
    public bool IsNewCustomer { get; set; }
    public string LinkingWalletnumber { get; set; }
    /// <summary>
    /// nameof yields the fixed text WalletMetaData; being get-only, it is written to JSON but
    /// ignored on reading.
    /// </summary>
    public string MetaDataType => nameof(WalletMetaData);
  }
}
