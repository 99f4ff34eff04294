/*
 * Order kinds; Default is 0 and so also the enum's default value.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum OrderTypes
{
    Default = 0,
    PreOrder = 1,
    PreOrderLink = 2,
    GroupPreOrder = 3
}
