/*
 * Carries a tax and its per-outlet settings as a message-queue payload in protobuf form. A Tax
 * holds a TaxValue and a list of TaxOutletSettings. protobuf-net writes each of those as a nested
 * message with its own member numbers, so tag 1 in either class does not clash. The payload
 * reports version 1.1.
 */
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Taxes;

[ProtoContract]
public class Tax : IMessageQueueDto
{
    public Tax(Guid id, DateTime created, DateTime modified, Guid tenantId, TaxValue value, bool isMandatory, DateTime? deleted, List<TaxOutletSettings> outletSettings)
    {
        Id = id;
        Created = created;
        Modified = modified;
        TenantId = tenantId;
        Value = value;
        IsMandatory = isMandatory;
        Deleted = deleted;
        OutletSettings = outletSettings;
    }

    public Tax()
    {
    }

    /// <summary>
    /// Each ProtoMember number is the field's identity on the wire, so renumbering or reusing one
    /// breaks the reading of payloads that were written earlier.
    /// </summary>
    [ProtoMember(1)] public Guid Id { get; set; }
    [ProtoMember(2)] public DateTime Created { get; set; }
    [ProtoMember(3)] public DateTime Modified { get; set; }
    [ProtoMember(4)] public Guid TenantId { get; set; }
    [ProtoMember(5)] public TaxValue Value { get; set; }
    [ProtoMember(6)] public bool IsMandatory { get; set; }
    /// <summary>
    /// When Deleted is null, protobuf-net writes nothing for it, and an absent field reads back as
    /// null.
    /// </summary>
    [ProtoMember(7)] public DateTime? Deleted { get; set; }
    /// <summary>
    /// protobuf-net does not write an empty list, and the parameterless constructor leaves this
    /// property null, so an empty OutletSettings reads back as null rather than empty.
    /// </summary>
    [ProtoMember(8)] public List<TaxOutletSettings> OutletSettings { get; set; }

    public Version GetDtoVersion()
    {
        return new Version(1, 1);
    }
}

/// <summary>
/// Per-outlet settings for a Tax, nested in Tax.OutletSettings. It carries ProtoMember numbers
/// of its own.
/// </summary>
[ProtoContract]
public class TaxOutletSettings
{
    public TaxOutletSettings(Guid id, Guid outletId, Guid? accountId, VoucherTracking voucherTracking, string custom1, string custom2, string custom3, string custom4, string custom5)
    {
        Id = id;
        OutletId = outletId;
        AccountId = accountId;
        VoucherTracking = voucherTracking;
        Custom1 = custom1;
        Custom2 = custom2;
        Custom3 = custom3;
        Custom4 = custom4;
        Custom5 = custom5;
    }

    public TaxOutletSettings()
    {
    }

    [ProtoMember(1)] public Guid Id { get; set; }
    [ProtoMember(2)] public Guid OutletId { get; set; }
    [ProtoMember(3)] public Guid? AccountId { get; set; }
    [ProtoMember(4)] public VoucherTracking VoucherTracking { get; set; }
    [ProtoMember(5)] public string? Custom1 { get; set; }
    [ProtoMember(6)] public string? Custom2 { get; set; }
    [ProtoMember(7)] public string? Custom3 { get; set; }
    [ProtoMember(8)] public string? Custom4 { get; set; }
    [ProtoMember(9)] public string? Custom5 { get; set; }
}
