namespace Weltetor.Wildcat.Domain.Abstractions.Services.Permissions;

/// <summary>
/// Marker for a command or query whose permission is checked
/// </summary>
public interface IBasePermission
{
}
