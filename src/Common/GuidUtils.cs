/*
 * Combines two GUIDs into one by XORing their bytes pairwise, so swapping the arguments gives the
 * same result.
 */
using System;

namespace Weltetor.Wildcat.Domain.Abstractions.Common;

public static class GuidUtils
{
    public static Guid MergeGuid(this Guid guid, Guid otherGuid)
    {
        var firstArray = guid.ToByteArray();
        var secondArray = otherGuid.ToByteArray();

        var xorArray = new byte[firstArray.Length];

        for(var i = 0; i < firstArray.Length; i++)
        {
            // Both arrays always hold 16 bytes, so indexing the second stays in range.
            xorArray[i] = (byte)(firstArray[i] ^ secondArray[i]);
        }

        return new Guid(xorArray);
    }
}
