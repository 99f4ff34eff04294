/*
 * Shareable item flags; Product | MenuTree is 9, and None (0) means nothing is shared.
 */
using System;

namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

[Flags]
public enum ShareableTypes
{
    None = 0,
    Product = 1 << 0,
    Ingredient = 1 << 1,
    AddOnGroup = 1 << 2,
    MenuTree = 1 << 3,
}
