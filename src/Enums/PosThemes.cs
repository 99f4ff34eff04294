/*
 * POS themes: Dark is 0 and the default, Light is 1.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum PosThemes
{
    Dark = 0,
    Light = 1
}
