/*
 * Protobuf message-queue DTO for a tenant's payment method: name and display name, a payment
 * method type, whether to print a signature receipt, per-outlet settings and nested sub payment
 * methods, plus identity, timestamps and an optional deletion time.
 */
using System;
using System.Collections.Generic;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.WayOfPayments;

[ProtoContract]
public class WayOfPayment: IMessageQueueDto
{
    /// <summary>
    /// Parameter order differs from tag order: name, type, printSignatureReceipt, outletSettings,
    /// displayName, subWayOfPayments; positional callers must follow this list.
    /// </summary>
    public WayOfPayment(Guid id, Guid tenantId, DateTime created, DateTime modified,
                        DateTime? deleted, string name, PaymentMethodTypes type,
                        bool printSignatureReceipt, IReadOnlyCollection<WayOfPaymentOutletSettings> outletSettings, string displayName, IReadOnlyCollection<SubWayOfPayment> subWayOfPayments)
    {
        Id = id;
        TenantId = tenantId;
        Created = created;
        Modified = modified;
        Deleted = deleted;
        Name = name;
        Type = type;
        PrintSignatureReceipt = printSignatureReceipt;
        OutletSettings = outletSettings;
        DisplayName = displayName;
        // Both collections are stored as the references given and may be null.
        SubWayOfPayments = subWayOfPayments;
    }

    public WayOfPayment() { }

    [ProtoMember(1)]
    public Guid Id { get; set; }

    [ProtoMember(2)]
    public Guid TenantId { get; set; }

    [ProtoMember(3)]
    public DateTime Created { get; set; }

    [ProtoMember(4)]
    public DateTime Modified { get; set; }

    [ProtoMember(5)]
    public DateTime? Deleted { get; set; }

    [ProtoMember(6)]
    public string Name { get; set; }

    /// <summary>
    /// Displayable name to be shown on POS like on payment beside total like Check Payment, or button name etc. If not set use default.
    /// </summary>
    [ProtoMember(7)]
    public string DisplayName { get; set; }

    [ProtoMember(8)]
    public PaymentMethodTypes Type { get; set; }

    [ProtoMember(9)]
    public bool PrintSignatureReceipt { get; set; }

    /// <summary>
    /// Detailed payment method per outlet
    /// </summary>
    [ProtoMember(10)]
    public IReadOnlyCollection<WayOfPaymentOutletSettings> OutletSettings { get; set; }

    /// <summary>
    /// Detailed sub payment method
    /// </summary>
    [ProtoMember(11)]
    public IReadOnlyCollection<SubWayOfPayment> SubWayOfPayments { get; set; }

    /// <summary>
    /// Returns a new Version(1, 4) on each call, so compare versions by value.
    /// </summary>
    public Version GetDtoVersion() => new(1, 4);
}
