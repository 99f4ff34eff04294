/*
 * Inbox queue payloads turn themselves, given the message metadata, into inbox events and report
 * their payload version.
 */
using Weltetor.Wildcat.Domain.Abstractions.Events.InboxEvents;
using System;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Events
{
    public interface IInboxDto
    {
        IInboxEvent GetEvent(InboxMetaData metaData);
        Version GetDtoVersion();
    }
}
