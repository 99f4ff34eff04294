/*
 * Lists supported culture codes as string constants. HasCode looks through every public static
 * field by reflection, so a newly added constant is recognised automatically.
 */
using System.Reflection;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

public static class SupportedLangugageCodes
{
    public const string Swedish = "sv-SE";
    public const string English = "en-US";
    public const string Norwegian = "nb-NO";

    public static bool HasCode(string code)
    {
        var fields = typeof(SupportedLangugageCodes).GetFields(BindingFlags.Static | BindingFlags.Public);

        if (string.IsNullOrWhiteSpace(code))
        {
            return false;
        }

        // string.Equals(object) compares ordinally and is case-sensitive, so "sv-se" does not
        // match.
        return fields.Any(f => code.Equals(f.GetValue(null)));
    }
}
