/*
 * Builds a Guid whose first eight bytes hold the number and last eight the salt, in machine byte
 * order, so equal inputs give equal Guids.
 */
using System;

namespace Weltetor.Wildcat.Domain.Abstractions.Extensions;

public static class LongExtensions
{
    public static Guid? TryGetGuid(this long number, long salt = 0)
    {
        Span<byte> bytes = stackalloc byte[16];

        if (BitConverter.TryWriteBytes(bytes, number) && BitConverter.TryWriteBytes(bytes[^8..], salt))
            return new Guid(bytes);

        return default;
    }

}
