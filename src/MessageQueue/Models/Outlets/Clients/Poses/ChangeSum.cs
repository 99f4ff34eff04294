/*
 * Holds one change sum record as plain data. The constructor copies the amount, the timestamps,
 * the modifying user's id and the voucher flag straight into public settable properties.
 */
using System;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Outlets.Clients.Poses;

public class ChangeSum
{
    /// <summary>
    /// Nothing here is validated. Guid.Empty is accepted as the user id, and the flag defaults to
    /// nothing, since the caller must pass it explicitly.
    /// </summary>
    public ChangeSum(Guid id, DateTime created, DateTime modified, Money amount, Guid modifiedByTenantUserId, bool isSetForVoucherBasis)
    {
        Id = id;
        Created = created;
        Modified = modified;
        Amount = amount;
        ModifiedByTenantUserId = modifiedByTenantUserId;
        IsSetForVoucherBasis = isSetForVoucherBasis;
    }

    public Guid  Id                     { get; set; }
    public DateTime Created             { get; set; }
    public DateTime Modified            { get; set; }
    public Money Amount                 { get; set; }
    public Guid  ModifiedByTenantUserId { get; set; }
    public bool  IsSetForVoucherBasis   { get; set; }
}
