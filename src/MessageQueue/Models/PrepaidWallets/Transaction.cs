/*
 * Carries one wallet transaction as a message-queue DTO, holding the wallet's Guid in WalletId.
 * The full constructor copies each argument to a property and then derives SourceModified from
 * Created, Modified and Timestamp; the empty constructor derives nothing. GetDtoVersion reports
 * version 1.0.
 */
using Weltetor.Wildcat.Domain.Abstractions.Common;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

using System;

using static Weltetor.Wildcat.Domain.Abstractions.Extensions.DateTimeExtensions;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.PrepaidWallets;

public class Transaction : IMessageQueueDto
{
	#region Constructors
	public Transaction(Guid id, DateTime created, DateTime modified, Guid walletId, Money amount,
		CardTransactionTypes type, DateTime timestamp, Guid outletId)
	{
		Id = id;
		Created = created;
		Modified = modified;
		WalletId = walletId;
		Amount = amount;
		Type = type;
		Timestamp = timestamp;
		OutletId = outletId;
		// Unlike the wallet, Timestamp also feeds SourceModified here. This must run after the
		// three properties are assigned, since it reads them.
		SourceModified = Created.MaxCoalesceUtcNow(Modified, Timestamp);
	}

#pragma warning disable CS8618, S1186
	public Transaction() { }
#pragma warning restore CS8618, S1186
	#endregion Constructors

	#region Properties
	public Guid Id { get; set; }
	public DateTime Created { get; set; }
	public Guid WalletId { get; set; }
	public DateTime Modified { get; set; }
	public Money Amount { get; set; }
	public CardTransactionTypes Type { get; set; }
	public DateTime Timestamp { get; set; }
	public Guid OutletId { get; set; }
	public DateTime SourceModified { get; set; }
	#endregion Properties

	public Version GetDtoVersion() => new(1, 0);
}
