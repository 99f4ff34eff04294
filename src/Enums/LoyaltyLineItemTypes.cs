/*
 * Loyalty line item kinds numbered from 1; 0 matches no member.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;
public enum LoyaltyLineItemTypes
{
    SaleItem = 1,
    SaleModfication = 2
}
