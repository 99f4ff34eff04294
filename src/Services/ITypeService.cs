using System;
using System.Collections.Generic;

namespace Weltetor.Wildcat.Domain.Abstractions.Services;

/// <summary>
/// Service for getting information about types.
/// </summary>
public interface ITypeService
{
    /// <summary>
    /// Gets the type by its full name. This is required to account for generics.
    /// </summary>
    /// <param name="fullName"></param>
    /// <returns></returns>
    Type? GetTypeByFullName(string fullName);
    /// <summary>
    /// Gets the type by its simple name.
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    Type[] GetTypeByName(string name);
    /// <summary>
    /// Gets the type by its simple name.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="name"></param>
    /// <returns></returns>
    IEnumerable<Type> GetTypeByName<T>(string name);
    /// <summary>
    /// Gets the implementing types of a type.
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    Type[] GetImplementingTypes(Type type);
    /// <summary>
    /// Enumerates the types that are dependent on the given type being a generic type.
    /// </summary>
    /// <param name="type">The type that the others are dependent on as generics.</param>
    /// <returns>A list of generic types that are dependent, and the types that make them up.</returns>
    IReadOnlyList<Type> EnumerateDependantTypes(Type type);
}
