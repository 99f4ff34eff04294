/*
 * Lists the pre-order kinds; an unassigned PreOrderType defaults to None, which is zero.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums
{
    public enum PreOrderType
    {
        None = 0,
        PreOrder = 1,
        PreOrderLink = 2
    }
}
