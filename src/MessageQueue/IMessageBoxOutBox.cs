/*
 * Extends a message box with access to its pending envelopes and conversion into outbox records.
 */
using System.Collections.Generic;
namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue;

public interface IMessageBoxOutBox : IMessageBox
{
    IReadOnlyCollection<IEnvelope> GetPendingMessages(bool empty);
    IReadOnlyCollection<IOutbox> ConvertToOutboxes();
}
