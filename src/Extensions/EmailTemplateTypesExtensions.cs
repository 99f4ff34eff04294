/*
 * Builds a lookup key from the enum type name and the value's ToString, so a member Foo gives
 * EmailTemplateTypes-Foo.
 */
using Weltetor.Wildcat.Domain.Abstractions.Enums;

namespace Weltetor.Wildcat.Domain.Abstractions.Extensions;

public static class EmailTemplateTypesExtensions
{
    public static string GetEmailTemplateKey(this EmailTemplateTypes emailTemplate)
    {
        return $"{nameof(EmailTemplateTypes)}-{emailTemplate}";
    }
}
