/*
 * Address kinds; Home is 0 and so the default.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum AddressTypes
{
    Home = 0,
    Work = 1,
    Other = 2
}
