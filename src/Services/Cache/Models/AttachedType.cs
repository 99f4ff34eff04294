/*
 * Pairs an array of entity types with an array of DTO types.
 */
using System;

namespace Weltetor.Wildcat.Domain.Abstractions.Services.Cache.Models
{
    public class AttachedType
    {
        public Type[] AttachedEntityTypes { get; set; }
        public Type[] AttachedDtoTypes { get; set; }
    }
}
