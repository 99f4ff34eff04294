using System;

namespace Weltetor.Wildcat.Domain.Abstractions.Extensions;

public static class GuidExtensions
{
    /// <summary>
    /// XOR of the two byte forms; it gives the same result in either order, and merging a GUID with
    /// itself gives the empty GUID.
    /// </summary>
    public static Guid MergeGuid(this Guid guid, Guid otherGuid)
    {
        // Convert the Guids into byte arrays
        byte[] g1Bytes = guid.ToByteArray();
        byte[] g2Bytes = otherGuid.ToByteArray();

        // Merge the Guids using XOR
        byte[] mergedBytes = new byte[g1Bytes.Length];
        for (int i = 0; i < g1Bytes.Length; i++)
        {
            mergedBytes[i] = (byte)(g1Bytes[i] ^ g2Bytes[i]);
        }

        return new Guid(mergedBytes);
    }
}
