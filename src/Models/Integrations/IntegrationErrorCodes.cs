namespace Weltetor.Wildcat.Domain.Abstractions.Models.Integrations;

/// <summary>
/// These Guids identify errors to callers, so their values must stay stable.
/// </summary>
[ErrorCode]
public static class IntegrationErrorCodes
{
    /// <summary>
    /// [Exception] - Provided settings json was not valid
    /// </summary>
    public static readonly Guid IntegrationSettingInvalid = Guid.Parse("a87b3aba-2030-4f96-b904-7f5110d003ff");

    /// <summary>
    /// [Exception] - Fetching MewsData Prior to 1-1-2024 not possible due to changes in third party API
    /// </summary>
    public static readonly Guid IntegrationFromDateNotAllowed = Guid.Parse("764efde0-7313-429e-9e00-f50626be4d42");
}
