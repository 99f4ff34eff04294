using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Checkouts;
using Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Checks;

using System;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.Sales.JsonObjects.PrepaidWallets;

/// <summary>
/// Same wallet details serve both check and checkout metadata, so changes here affect both flows.
/// </summary>
public class PrepaidWalletMetaData : ICheckMetaData, ICheckoutMetaData
{
	/// <summary>
	/// Initialised with null! to satisfy nullable analysis; a value is expected after
	/// deserialization.
	/// </summary>
	public string Id { get; set; } = null!;
	public string PrepaidWalletNumber { get; set; } = null!;
	public PrepaidWalletNumberTypes PrepaidWalletNumberType { get; set; }
	public Guid? DraftPrepaidWalletId { get; set; }
	public Guid? DiscountId { get; set; }
	public Guid? CustomerId { get; set; }
	/// <summary>
	/// Customer info for a new customer or a prepaid wallet that was (accidentally) created without SourceSystemId;
	/// In the latter case, it indicates this might be a duplicate prepaid wallet
	/// </summary>
	public CustomerInfo? CustomerInfo { get; set; }

	public string MetaDataType => nameof(PrepaidWalletMetaData);
}
