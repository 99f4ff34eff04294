/*
 * Protobuf message-queue DTO for a voucher. It holds identity, timestamps, the outlet, title and
 * description, and an optional link to a basis by id and type. It also carries tracking data, five
 * free custom strings, an optional deletion time and its list of items, and GetDtoVersion reports
 * the version of this shape.
 */
using System;
using System.Collections.Generic;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Vouchers;

[ProtoContract]
public class Voucher: IMessageQueueDto
{
    public Voucher(Guid id, DateTime created, DateTime modified, Guid outletId, string title, string description,
                   Guid? basisId, BasisTypes? basisType, VoucherTracking tracking, string custom1,
                   string custom2, string custom3, string custom4, string custom5, DateTime? deleted, List<VoucherItem> voucherItems)
    {
        Id = id;
        Created = created;
        Modified = modified;
        OutletId = outletId;
        Title = title;
        Description = description;
        BasisId = basisId;
        BasisType = basisType;
        Tracking = tracking;
        Custom1 = custom1;
        Custom2 = custom2;
        Custom3 = custom3;
        Custom4 = custom4;
        Custom5 = custom5;
        Deleted = deleted;
        VoucherItems = voucherItems;
    }

    public Voucher() { }

    [ProtoMember(1)]
    public Guid Id { get; set; }

    [ProtoMember(2)]
    public DateTime Created { get; set; }

    [ProtoMember(3)]
    public DateTime Modified { get; set; }

    [ProtoMember(4)]
    public Guid OutletId { get; set; }

    [ProtoMember(5)]
    public string Title { get; set; }

    [ProtoMember(6)]
    public string Description { get; set; }

    /// <summary>
    /// BasisId and BasisType are both optional; nothing here checks that they are set together.
    /// </summary>
    [ProtoMember(7)]
    public Guid? BasisId { get; set; }

    [ProtoMember(8)]
    public BasisTypes? BasisType { get; set; }

    [ProtoMember(9)]
    public VoucherTracking Tracking { get; set; }

    [ProtoMember(10)]
    public string Custom1 { get; set; }

    [ProtoMember(11)]
    public string Custom2 { get; set; }

    [ProtoMember(12)]
    public string Custom3 { get; set; }

    [ProtoMember(13)]
    public string Custom4 { get; set; }

    [ProtoMember(14)]
    public DateTime? Deleted { get; set; }

    [ProtoMember(15)]
    public List<VoucherItem> VoucherItems { get; set; }

    /// <summary>
    /// Custom5 sits at tag 16, after VoucherItems at 15. Only the tag matters on the wire, so
    /// property order in the class can differ from tag order.
    /// </summary>
    [ProtoMember(16)] public string Custom5 { get; set; }

    /// <summary>
    /// Returns a new Version(1, 2) on each call.
    /// </summary>
    public Version GetDtoVersion() => new Version(1, 2);
}
