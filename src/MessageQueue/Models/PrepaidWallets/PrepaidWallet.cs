/*
 * Carries a prepaid wallet as a message-queue DTO. The full constructor copies each argument onto
 * a settable property and then derives SourceModified from Created and Modified, while the empty
 * constructor leaves every property at its default. GetDtoVersion reports this shape as version
 * 1.2.
 */
using Weltetor.Wildcat.Domain.Abstractions.Common;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

using System;

using static Weltetor.Wildcat.Domain.Abstractions.Extensions.DateTimeExtensions;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.PrepaidWallets;

public class PrepaidWallet : IMessageQueueDto
{
	#region Constructors
	public PrepaidWallet(Guid id, Guid? customerId, DateTime created, DateTime modified,
		string prepaidWalletNumber, PrepaidWalletNumberTypes prepaidWalletNumberType,
		DateTime soldDate, DateTime expiryDate, Money balance, Guid? discountId,
		Guid tenantId, Guid soldOutletId, bool isActive, System.DateTime? deleted)
	{
		Id = id;
		CustomerId = customerId;
		Created = created;
		Modified = modified;
		PrepaidWalletNumber = prepaidWalletNumber;
		PrepaidWalletNumberType = prepaidWalletNumberType;
		SoldDate = soldDate;
		ExpiryDate = expiryDate;
		Balance = balance;
		DiscountId = discountId;
		TenantId = tenantId;
		SoldOutletId = soldOutletId;
		IsActive = isActive;
		Deleted = deleted;
		// This runs after Created and Modified are assigned because it reads the properties, not
		// the parameters; moved earlier, it would see default dates.
		SourceModified = Created.MaxCoalesceUtcNow(Modified);
	}

#pragma warning disable CS8618, S1186
	/// <summary>
	/// Leaves PrepaidWalletNumber null despite its non-nullable type, and leaves SourceModified at
	/// its default because nothing derives it here.
	/// </summary>
	public PrepaidWallet() { }
#pragma warning restore CS8618, S1186
	#endregion Constructors

	#region Properties
	public Guid Id { get; set; }
	public Guid? CustomerId { get; set; }
	public DateTime Created { get; set; }
	public DateTime Modified { get; set; }
	public string PrepaidWalletNumber { get; set; }
	public PrepaidWalletNumberTypes PrepaidWalletNumberType { get; set; }
	public DateTime SoldDate { get; set; }
	public DateTime ExpiryDate { get; set; }
	public Money Balance { get; set; }
	public Guid? DiscountId { get; set; }
	public Guid TenantId { get; set; }
	public Guid SoldOutletId { get; set; }
	public bool IsActive { get; set; }
	public DateTime? Deleted { get; set; }
	/// <summary>
	/// The setter is public, so a value assigned after construction replaces the one the
	/// constructor derived.
	/// </summary>
	public DateTime SourceModified { get; set; }
	#endregion Properties

	public Version GetDtoVersion() => new(1, 2);
}
