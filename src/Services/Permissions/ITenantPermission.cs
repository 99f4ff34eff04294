using System;

namespace Weltetor.Wildcat.Domain.Abstractions.Services.Permissions;

/// <summary>
/// Command represents a command that can access tenant data
/// </summary>
public interface ITenantPermission : IBasePermission
{
    /// <summary>
    /// The tenant id associated with the command or query
    /// </summary>
    Guid TenantId { get; }
}
