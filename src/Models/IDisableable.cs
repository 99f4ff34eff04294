/*
 * Reversible disable: a nullable disable time, a flag, Disable and Enable.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Models;

public interface IDisableable
{
    DateTime? Disabled { get; }
    bool IsDisabled { get; }
    void Disable();
    void Enable();
}
