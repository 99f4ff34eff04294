/*
 * Returns the DisplayAttribute name of an enum member, or the value's ToString when there is no
 * attribute, no name, or no single matching member.
 */
using System.ComponentModel.DataAnnotations;
using System;
using System.Linq;
using System.Reflection;

namespace Weltetor.Wildcat.Domain.Abstractions.Extensions;

public static class EnumExtensions
{
    public static string GetDisplayName(this Enum enumValue)
    {
        return enumValue.GetType()
            .GetMember(enumValue.ToString())
            .FirstOrDefault()
            ?.GetCustomAttribute<DisplayAttribute>()
            ?.GetName() ?? enumValue.ToString();
    }
}
