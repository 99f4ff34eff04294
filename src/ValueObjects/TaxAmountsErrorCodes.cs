/*
 * Holds Guid identifiers for tax amount errors, marked with the ErrorCode attribute.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

[ErrorCode]
public static class TaxAmountsErrorCodes
{
    public static readonly Guid MissingMandatoryTaxValues = new("07f3118c-ff31-4635-91dd-5ea9eba0d939");
}
