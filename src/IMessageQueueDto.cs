/*
 * Contract for message queue DTOs to report their version.
 */
using System;

namespace Weltetor.Wildcat.Domain.Abstractions
{
    public interface IMessageQueueDto
    {
        Version GetDtoVersion();
    }
}
