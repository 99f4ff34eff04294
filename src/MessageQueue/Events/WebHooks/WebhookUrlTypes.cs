/*
 * Members are numbered implicitly from 0 (Unknown) to 8, so inserting one mid-list renumbers every
 * later member.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Events.WebHooks;

public enum WebhookUrlTypes
{
    Unknown,
    OrderCreated,
    OrderedRefunded,
    ProductCreated,
    ProductDeleted,
    ProductUpdated,
    VoucherBasisPublished,
    TicketStatusUpdated,
    CustomerAddedToOutlet
}
