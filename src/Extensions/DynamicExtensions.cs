/*
 * Checks whether a dynamic object exposes a member by name: an ExpandoObject by its dictionary
 * keys, anything else by a reflected public property lookup.
 */
using System.Collections.Generic;
using System.Dynamic;

namespace Weltetor.Wildcat.Domain.Abstractions.Extensions;

public static class DynamicExtensions
{
    public static bool HasProperty(dynamic settings, string name)
    {
        if (settings is ExpandoObject)
        {
            return ((IDictionary<string, object>)settings).ContainsKey(name);
        }

        return settings.GetType().GetProperty(name) != null;
    }
}
