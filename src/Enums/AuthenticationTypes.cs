/*
 * Authentication methods numbered from 1; an unset value of 0 matches no member.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum AuthenticationTypes
{
    Pin = 1,
    Rfid = 2,
    Magstripe = 3,
}
