/*
 * Holds one incremental record for an outlet: its optional links to a checkout, check, order or
 * collection ticket, its optional ticket, serial, reference and refund serial numbers, and whether
 * it is predicted. Every property is settable, but SourceModified is derived once, in the
 * constructor, from Created and Modified.
 */
using System;
using Weltetor.Wildcat.Domain.Abstractions.Extensions;
using Newtonsoft.Json;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Models.Incrementals;

public class Incremental : IAuditLogDto
{
    [JsonConstructor]
    public Incremental(
        Guid id,
        DateTime created,
        DateTime modified,
        Guid outletId,
        Guid? checkoutId,
        Guid? checkId,
        Guid? orderId,
        Guid? collectionTicketId,
        long? ticketNumber,
        long? serialNumber,
        long? referenceNumber,
        long? refundSerialNumber,
        bool isPredicted)
    {
        Id = id;
        Created = created;
        Modified = modified;
        OutletId = outletId;
        CheckoutId = checkoutId;
        CheckId = checkId;
        OrderId = orderId;
        CollectionTicketId = collectionTicketId;
        TicketNumber = ticketNumber;
        SerialNumber = serialNumber;
        ReferenceNumber = referenceNumber;
        RefundSerialNumber = refundSerialNumber;
        IsPredicted = isPredicted;
        // This line must stay after the Created and Modified assignments it reads. Later changes
        // through the setters do not recompute it. During Newtonsoft deserialization, a
        // sourceModified field in the JSON is applied after the constructor runs and replaces this
        // value.
        SourceModified = Created.MaxCoalesceUtcNow(Modified);
    }

    public Guid Id { get; set; }

    public DateTime Created { get; set; }

    public DateTime Modified { get; set; }

    public Guid OutletId { get; set; }

    public Guid? CheckoutId { get; set; }

    public Guid? CheckId { get; set; }

    public Guid? OrderId { get; set; }

    public Guid? CollectionTicketId { get; set; }

    public long? TicketNumber { get; set; }

    public long? SerialNumber { get; set; }

    public long? ReferenceNumber { get; set; }

    public long? RefundSerialNumber { get; set; }

    public bool IsPredicted { get; set; }

    public DateTime SourceModified { get; set; }
}
