/*
 * Reflection helpers for inspecting model types. They tell whether a type is nullable or
 * enumerable, find its element or underlying type, and compute a GUID that also reflects generic
 * arguments. They also read database settings from DatabaseModelPropertiesAttribute, such as
 * collection name, version and time to live.
 */
using System.Reflection;
using Weltetor.Wildcat.Domain.Abstractions.Databases;

namespace Weltetor.Wildcat.Domain.Abstractions.Extensions;

public static class TypeExtensions
{
    public static bool IsNullable(this Type type)
    {
        // True for every reference type and for Nullable<T>; other value types, such as int, give
        // false.
        return !type.IsValueType || (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>));
    }
    
    public static Type GetRealType(this Type type)
    {
        if (type.IsGenericType)
        {
            var genericType = type.GetGenericTypeDefinition();
            // Nullable<int> gives int and List<int> gives int; for Dictionary<K,V> the first
            // argument, K, is returned. Arrays are not generic, so they come back unchanged.
            if (genericType == typeof(Nullable<>) || genericType.GetInterfaces().Any(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>)))
            {
                return type.GenericTypeArguments[0];
            }
        }
        return type;
    }

    public static Guid GetTypeGuid(this Type type)
    {
        return type.GetTypeGuid(0);
    }

    private static Guid GetTypeGuid(this Type type, int depth)
    {
        if (!type.IsGenericType || depth > 10)
        {
            return type.GUID;
        }
        // Each generic argument's GUID, itself combined the same way, is XORed byte by byte into
        // this type's GUID; beyond depth 10 the plain GUID is used instead.
        var result = type.GUID.ToByteArray();
        foreach (var t in type.GenericTypeArguments)
        {
            var typeGuidBytes = t.GetTypeGuid(depth+1).ToByteArray();
            for (var i = 0; i < result.Length; i++)
            {
                result[i] ^= typeGuidBytes[i];
            }
        }
        return new Guid(result);
    }
    
    public static bool IsEnumerable(this Type type)
    {
        // string and byte[] implement IEnumerable<T> but are treated as single values.
        if (type == typeof(string) || type == typeof(byte[]))
        {
            return false;
        }
        return type.GetInterfaces().Any(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>));
    }
    
    public static string GetDatabaseCollectionName(this Type type, DatabaseType libraryType)
    {   
        var databaseAttribute = type.GetDatabaseAttributeByType(libraryType);
        if (!string.IsNullOrEmpty(databaseAttribute?.CollectionName))
        {
            return databaseAttribute.CollectionName;
        }
        return type.Name;
    }

    public static DatabaseModelPropertiesAttribute? GetDatabaseAttributeByType(this Type type, DatabaseType libraryType)
    {
        foreach (var typeAttribute in type.GetCustomAttributes())
        {
            // The first attribute whose flags include the requested database type wins, in the
            // order reflection returns the attributes.
            if (typeAttribute is DatabaseModelPropertiesAttribute atr && atr.Type.HasFlag(libraryType))
            {
                return atr;
            }
        }
        return null;
    }

    public static Version? GetHighestDatabaseVersion(this Type type)
    {
        Version? result = null;
        foreach (var typeAttribute in type.GetCustomAttributes())
        {
            if (typeAttribute is DatabaseModelPropertiesAttribute atr)
            {
                var version = atr.GetVersion();
                if (result is null || version > result)
                {
                    result = version;
                }
            }
        }
        // Looks at every attribute regardless of database type, and returns 1.0 when there is
        // none.
        return result ?? new Version(1, 0);
    }
    
    public static IEnumerable<PropertyInfo> GetPublicNonStaticProperties(this Type t)
    {
        foreach (PropertyInfo property in t.GetProperties())
        {
            MethodInfo? getMethod = property.GetGetMethod();
            // Write-only properties have no getter, so they are skipped.
            if (getMethod != null && getMethod.IsPublic && !getMethod.IsStatic)
            {
                yield return property;
            }
        }
    }
    
    public static Version? GetDatabaseVersion(this Type type, DatabaseType databaseType)
    {
        return type.GetDatabaseAttributeByType(databaseType)?.GetVersion();
    }

    public static TimeSpan GetTimeToLive(this Type type)
    {
        // Uses the first attribute found, whatever its database type; with no attribute the result
        // is zero.
        foreach (var typeAttribute in type.GetCustomAttributes())
        {
            if (typeAttribute is DatabaseModelPropertiesAttribute atr)
            {
                return atr.GetTimeToLive();
            }
        }
        return TimeSpan.Zero;
    }
}
