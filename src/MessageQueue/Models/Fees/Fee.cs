/*
 * Carries one fee as a protobuf message. It holds the id, tenant, timestamps, name, an amount
 * including tax as a Money value, a SortPosition, an optional deletion time, and the lists of
 * linked taxes and per-outlet settings. The constructor sets fields 1 to 10 in number order, and
 * GetDtoVersion reports 1.2.
 */
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Fees;
[ProtoContract]
public class Fee : IMessageQueueDto
{
    public Fee()
    {

    }

    public Fee(Guid id, Guid tenantId, DateTime created, DateTime modified, string name, Money amountInclTax, SortPosition position, DateTime? deleted, IReadOnlyCollection<FeeTax> taxes, IReadOnlyCollection<FeeOutletSettings> outletSettings)
    {
        Id = id;
        TenantId = tenantId;
        Created = created;
        Modified = modified;
        Name = name;
        AmountInclTax = amountInclTax;
        Position = position;
        Deleted = deleted;
        Taxes = taxes;
        OutletSettings = outletSettings;
    }

    [ProtoMember(1)]
    public Guid Id { get; set; }

    [ProtoMember(2)]
    public Guid TenantId { get; set; }

    [ProtoMember(3)]
    public DateTime Created { get; set; }

    [ProtoMember(4)]
    public DateTime Modified { get; set; }

    [ProtoMember(5)]
    public string Name { get; set; }

    /// <summary>
    /// Only the tax-inclusive amount is kept here; no net figure is stored, so any split against
    /// Taxes happens outside this message.
    /// </summary>
    [ProtoMember(6)]
    public Money AmountInclTax { get; set; }

    [ProtoMember(7)]
    public SortPosition Position { get; set; }

    [ProtoMember(8)]
    public DateTime? Deleted { get; set; }

    [ProtoMember(9)]
    public IReadOnlyCollection<FeeTax> Taxes { get; set; }

    [ProtoMember(10)]
    public IReadOnlyCollection<FeeOutletSettings> OutletSettings { get; set; }

    public Version GetDtoVersion() => new(1, 2);
}
