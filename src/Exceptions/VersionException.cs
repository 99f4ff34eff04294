/*
 * Exception that records an expected and a received Version next to its message; Json.NET restores
 * all three through the marked constructor.
 */
using System;

namespace Weltetor.Wildcat.Domain.Abstractions.Exceptions;

public class VersionException : CustomException
{
    [Newtonsoft.Json.JsonConstructor]
    public VersionException(Version expectedVersion, Version receivedVersion, string message) : base(message)
    {
        ExpectedVersion = expectedVersion;
        ReceivedVersion = receivedVersion;
    }

    public Version ExpectedVersion { get; }
    public Version ReceivedVersion { get; }
}
