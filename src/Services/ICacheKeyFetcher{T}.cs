/*
 * Maps an updated entity to a set of string keys and reports the entity type T at runtime.
 */
using System;
using System.Collections.Generic;
using Weltetor.Wildcat.Domain.Abstractions.Models;

namespace Weltetor.Wildcat.Domain.Abstractions.Services;

public interface ICacheKeyFetcher<T> where T : IEntity
{
    IEnumerable<string> GetKeysForType(IEntity updatedEntity);
    
    /// <summary>
    /// Implementers inherit this default body, so each reports its T without writing any code.
    /// </summary>
    public Type GetEntityType() => typeof(T);
}
