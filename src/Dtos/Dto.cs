/*
 * Abstract base that makes each DTO a ValueObject of its own concrete type T and also an IDto.
 */
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

namespace Weltetor.Wildcat.Domain.Abstractions.Dtos
{
    public abstract class Dto<T> : ValueObject<T>, IDto where T : Dto<T>
    {
        protected Dto()
        {
            
        }
    }
}
