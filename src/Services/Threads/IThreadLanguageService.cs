using System.Globalization;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

namespace Weltetor.Wildcat.Domain.Abstractions.Services.Threads;

/// <summary>
/// Service to manage a threads language.
/// </summary>
public interface IThreadLanguageService
{
    /// <summary>
    /// Sets the thread language based on the language code provided.
    /// </summary>
    /// <param name="languageCode"></param>
    /// <returns></returns>
    public bool SetThreadLanguage(LanguageCode? languageCode);

    /// <summary>
    /// Sets the thread language based on the culture info provided.
    /// </summary>
    /// <param name="culture">The culture to set that you can obtain from <see cref="ICultureService"/></param>
    /// <returns></returns>
    public bool SetThreadLanguage(CultureInfo? culture);
}
