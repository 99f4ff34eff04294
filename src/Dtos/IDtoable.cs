/*
 * Types that build a DTO; both interfaces are covariant, so an IDtoable<Derived> serves as an
 * IDtoable<Base>.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Dtos;

public interface IDtoable<out T> 
    where T : IDto
{
    public T CreateDto();
}

public interface ISlimDtoable<out T>
    where T : IDto
{
    public T CreateSlimDto();
}
