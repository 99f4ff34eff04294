/*
 * Defines a protobuf contract with no members. Its copy, version, cache-time and equality methods
 * all throw NotImplementedException, so copying, comparing or caching an EmptyDto fails at that
 * call.
 */
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.Empty;

[ProtoContract]
public class EmptyDto : Dto<EmptyDto>
{
    public override EmptyDto CopyOf()
    {
        throw new NotImplementedException();
    }

    public Version GetDtoVersion()
    {
        throw new NotImplementedException();
    }

    public TimeSpan GetCacheTtl()
    {
        throw new NotImplementedException();
    }

    protected override IEnumerable<object> GetEqualityComponents()
    {
        throw new NotImplementedException();
    }
}
