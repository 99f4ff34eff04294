/*
 * Fixed Guid codes naming kinds of message-queue failure, passed to MessageQueueException as its
 * ErrorCode.
 */
using System;
using Weltetor.Wildcat.Domain.Abstractions.Exceptions;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue;

[ErrorCode]
public static class MessageQueueErrorCodes
{
    public static Guid InvalidEnvelopeData = new("1e00c1d4-3124-4e51-a7aa-dd29eb1ce40a");
    public static Guid FailedToProduce = new("32a035de-5c1d-4211-96e6-ef125808de26");
}
