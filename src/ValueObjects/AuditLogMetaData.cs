/*
 * Is a value object holding the optional identity user id of an audit log entry. Equality comes
 * from GetEqualityComponents, so two instances with the same id, or both null, are equal.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects
{
  [ProtoContract]
  public class AuditLogMetadata : ValueObject<AuditLogMetadata>
  {
    [Newtonsoft.Json.JsonConstructor]
    public AuditLogMetadata(Guid? identityUserId)
    {
      IdentityUserId = identityUserId;
    }

    /// <summary>
    /// The private constructor is for protobuf-net.
    /// </summary>
    private AuditLogMetadata()
    {
    }

    [ProtoMember(1)]
    public Guid? IdentityUserId { get; private set; }

    /// <summary>
    /// Returns a new instance that is equal to this one.
    /// </summary>
    public override AuditLogMetadata CopyOf()
    {
      return new AuditLogMetadata(IdentityUserId);
    }

    protected override IEnumerable<object> GetEqualityComponents()
    {
      yield return IdentityUserId;
    }
  }
}
