/*
 * Tests the language-code and phone-number value objects. LanguageCode.Create maps a country to a
 * supported language and otherwise returns the default it was given. TelephoneNumber accepts only
 * complete international numbers and throws BadRequestException for any other input.
 */
using Weltetor.Wildcat.Domain.Abstractions.Exceptions;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

namespace Weltetor.Wildcat.Domain.Abstractions.Tests.Core;

public class C12LanguageAndPhoneTests
{
    /// <summary>
    /// SE and SV both give sv-SE. DE has no mapping and takes the English default that is passed
    /// in.
    /// </summary>
    [Theory]
    [InlineData("SE", "sv-SE")]
    [InlineData("SV", "sv-SE")]
    [InlineData("GB", "en-US")]
    [InlineData("NO", "nb-NO")]
    [InlineData("DE", "en-US")]
    public void Create_maps_country_to_a_supported_language(string country, string expected)
    {
        var language = LanguageCode.Create(new CountryCode(country), LanguageCode.English);

        Assert.Equal(new LanguageCode(expected), language);
        Assert.True(language.IsValidCode());
    }

    [Fact]
    public void Only_exact_supported_codes_are_valid()
    {
        // With no default, an unmapped country gives null.
        Assert.Null(LanguageCode.Create(new CountryCode("DE"), null));
        // Validity is exact and case-sensitive: sv-se fails, as do an unsupported code, a blank
        // code and null.
        Assert.False(new LanguageCode("sv-se").IsValidCode());
        Assert.False(new LanguageCode("de-DE").IsValidCode());
        Assert.False(new LanguageCode(" ").IsValidCode());
        Assert.False(new LanguageCode(null).IsValidCode());
        Assert.True(SupportedLangugageCodes.HasCode("nb-NO"));
        // Equality is case-sensitive as well.
        Assert.NotEqual(new LanguageCode("sv-SE"), new LanguageCode("sv-se"));
    }

    [Fact]
    public void Telephone_number_keeps_a_valid_international_number()
    {
        Assert.Equal("+46701234567", new TelephoneNumber("+46701234567").Number);
        // The number keeps its spaces exactly as entered.
        Assert.Equal("+46 70 123 45 67", new TelephoneNumber("+46 70 123 45 67").ToString());
    }

    [Theory]
    [InlineData(null)]
    [InlineData("")]
    [InlineData("0701234567")]
    [InlineData("+4670123")]
    public void Telephone_number_rejects_missing_local_or_invalid_numbers(string number)
    {
        // Rejects null, empty, a number without a country prefix, and one that is too short.
        Assert.Throws<BadRequestException>(() => new TelephoneNumber(number));
    }
}
