/*
 * An entity with no data whose CreateDto returns a new EmptyDto on each call.
 */
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.Empty;

[ProtoContract]
public class EmptyEntity : Entity, IDtoable<EmptyDto>
{
    public EmptyDto CreateDto()
    {
        return new EmptyDto();
    }
}
