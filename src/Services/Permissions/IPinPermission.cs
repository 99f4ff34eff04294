namespace Weltetor.Wildcat.Domain.Abstractions.Services.Permissions;

/// <summary>
/// The permission containing the pin that the user needs to input to continue
/// </summary>
public interface IPinPermission : IOutletPermission
{
    /// <summary>
    /// Gets the pin that the user must provide to continue the permission auth
    /// </summary>
    string? PinOverride { get; }
}
