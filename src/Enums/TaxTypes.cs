/*
 * Tax kinds numbered from 1: VAT 1, SalesTax 2.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum TaxTypes
{
    VAT = 1,
    SalesTax = 2
}
