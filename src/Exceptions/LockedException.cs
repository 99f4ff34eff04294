using System;
using Newtonsoft.Json;

namespace Weltetor.Wildcat.Domain.Abstractions.Exceptions;

/// <remarks>
/// <para>
/// In a RESTful service, this is an HTTP 423 LOCKED status.
/// Reference: https://httpstatuses.com/ (this is non-standard)
/// </para>
/// </remarks>
public class LockedException : CustomException
{
    /// <summary>
    /// Every constructor sets SkipCommit to true. Timeout stays null when a constructor without a
    /// timeout is used.
    /// </summary>
    [JsonConstructor]
    public LockedException(Guid objectId, Type objectType, TimeSpan timeout, [JsonProperty("Message")] string reason) : base(reason)
    {
        ObjectId = objectId;
        ObjectType = objectType;
        Timeout = timeout;
        SkipCommit = true;
    }

    public LockedException(Guid objectId, Type objectType, TimeSpan timeout) : base("Locked")
    {
        ObjectId = objectId;
        ObjectType = objectType;
        Timeout = timeout;
        SkipCommit = true;
    }

    /// <param name="reason">Reason message to let the consumer know why this object was locked</param>
    public LockedException(Guid objectId, Type objectType, string reason) : base(reason)
    {
        ObjectId = objectId;
        ObjectType = objectType;
        SkipCommit = true;
    }

    public LockedException(Guid objectId, Type objectType) : base("Locked")
    {
        ObjectId = objectId;
        ObjectType = objectType;
        SkipCommit = true;
    }
    
    /// <summary>
    /// Leaves ObjectId empty, ObjectType null and SkipCommit false.
    /// </summary>
    private LockedException() { }

    public Guid ObjectId { get; }
    public Type ObjectType { get; }
    public TimeSpan? Timeout { get; }
}
