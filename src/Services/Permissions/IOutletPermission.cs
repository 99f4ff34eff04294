using System;

namespace Weltetor.Wildcat.Domain.Abstractions.Services.Permissions;

/// <summary>
/// The outletId that is associated with the command that the user is running or query that the user is trying to query
/// </summary>
public interface IOutletPermission : IBasePermission
{
    /// <summary>
    /// The outlet id associated with the command or query
    /// </summary>
    Guid OutletId { get; }
}
