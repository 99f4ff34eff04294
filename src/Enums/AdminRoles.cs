/*
 * Admin roles; Viewer is 0 and the default, and SuperAdmin is 2.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum AdminRoles
{
    Viewer = 0,
    Editor = 1,
    SuperAdmin = 2,
}
