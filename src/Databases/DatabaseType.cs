/*
 * Flag set of database kinds; Redis | MongoDB is 3, meaning both, and None is 0.
 */
using System;

namespace Weltetor.Wildcat.Domain.Abstractions.Databases;

[Flags]
public enum DatabaseType
{
    None = 0,
    Redis = 1 << 0,
    MongoDB = 1 << 1
}
