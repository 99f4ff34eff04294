/*
 * Service timing: AsSoonAsPossible is 0 and the default, AtSpecifiedTime is 1.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum ServiceTimeKinds
{
    AsSoonAsPossible = 0,
    AtSpecifiedTime = 1
}
