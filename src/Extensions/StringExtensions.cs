/*
 * String clean-up and hashing helpers.
 */
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace Weltetor.Wildcat.Domain.Abstractions.Extensions;

public static class StringExtensions
{
    public static bool IsNullEmptyOrWhiteSpace(this string str) => string.IsNullOrWhiteSpace(str);

    public static string StripSpecialCharacters(this string str, bool allowSpaces = false)
    {
        StringBuilder sb = new StringBuilder();
        foreach (char c in str)
        {
            // Keeps only ASCII letters, digits, underscore and dot, plus spaces when allowed. For
            // example, "a-b c.d" gives "abc.d", or "ab c.d" with spaces.
            if ((c >= '0' && c <= '9') || (c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || c == '_' || c == '.')
            {
                sb.Append(c);
            }
            else if (allowSpaces && c == ' ')
            {
                sb.Append(c);
            }
        }
        return sb.ToString();
    }

    public static string StripNonASCII(this string str)
    {
        // Removes everything outside printable ASCII, including tabs, line breaks and accented
        // letters.
        return Regex.Replace(str, @"[^\u0020-\u007E]", string.Empty);
    }

    public static string ToSHA256String(this string value)
    {
        var builder = new StringBuilder();

        using (var hash = SHA256.Create())
        {
            // Hashes the UTF-8 bytes and writes each byte as two lowercase hex digits, giving a
            // 64-character string.
            foreach (byte b in hash.ComputeHash(Encoding.UTF8.GetBytes(value)))
                builder.Append(b.ToString("x2"));
        }

        return builder.ToString();
    }
}
