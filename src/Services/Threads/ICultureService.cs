using System.Globalization;

namespace Weltetor.Wildcat.Domain.Abstractions.Services.Threads;

/// <summary>
/// Service to get a culture and it's wildcat alias language
/// </summary>
public interface ICultureService
{
    /// <summary>
    /// The default culture
    /// </summary>
    CultureInfo Default { get; }

    /// <summary>
    /// Gets the culture from the string provided
    /// </summary>
    /// <param name="culture">The culture name provided. It should be a language code in the format en-AU</param>
    /// <returns>The culture info based on the culture provided or the default language if none are found.</returns>
    CultureInfo GetCulture(string culture);
}
