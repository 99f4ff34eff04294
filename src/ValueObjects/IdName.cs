using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Extensions;
using Newtonsoft.Json;
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects
{
    /// <summary>
    /// This value objects is used to represent an entity that is identified with guid and name.
    /// The main use for this is when a id data is parsed from a regular burdened integration and stored into own data format.
    /// </summary>
    [ProtoContract]
    public class IdName : ValueObject<IdName>
    {
        /// <summary>
        /// Nothing is validated at construction. Callers check validity with IsValid instead.
        /// </summary>
        [JsonConstructor]
        public IdName(Guid id, string name)
        {
            Id = id;
            Name = name;
        }

        /// <summary>
        /// This constructor is public and leaves Id empty and Name null, so IsValid returns false
        /// for such an instance.
        /// </summary>
        public IdName() { }

        [ProtoMember(1)]
        public Guid Id { get; private set; }

        [ProtoMember(2)]
        public string Name { get; private set; }

        /// <summary>
        /// An instance is valid only when it has a non-empty Guid and a name that is not blank.
        /// </summary>
        public bool IsValid()
        {
            if (Id == Guid.Empty)
                return false;
            if (Name.IsNullEmptyOrWhiteSpace())
                return false;
            return true;
        }

        public override IdName CopyOf() => new IdName(Id, Name);

        protected override IEnumerable<object> GetEqualityComponents()
        {
            yield return Id;
            yield return Name;
        }
    }
}
