/*
 * Sub-client kinds; None is 0, so an unset value reads as None.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum SubClientTypes
{
    None=0,
    PayNGo = 1, 
    PublicApi = 2
}
