/*
 * Carries one discount as a protobuf message on the queue. It holds identity and timestamps, the
 * tenant, name and code, and the discount's kind and order formats. It also holds when the
 * discount is valid (period, weekdays, time of day), an optional overall value, and the products,
 * product groups, outlets and customers it is tied to. The constructor fills every property in
 * field-number order, and GetDtoVersion reports the message shape as 2.0.
 */
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.Models.Discounts;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Discounts;
[ProtoContract]
public class Discount : IMessageQueueDto
{
    /// <summary>
    /// A serializer can use this empty constructor to create the object and then set properties one
    /// by one; the four collections stay null until something sets them.
    /// </summary>
    public Discount()
    {

    }

    /// <summary>
    /// Positional parameters match field numbers 1 through 19 one to one, so a new field needs a
    /// new parameter and a ProtoMember number not used before.
    /// </summary>
    public Discount(Guid id, DateTime created, DateTime modified, Guid tenantId, string name, string code, bool allowMultipleUses, DiscountTypes type, OrderFormats orderFormats, TPeriod validPeriod, DayOfWeekTypes validDayOfWeek, TTimePeriod validTimePeriod, decimal? allValue,
        DiscountAvailabilities availabilities, IReadOnlyCollection<DiscountProduct> products, IReadOnlyCollection<DiscountProductGroup> productGroups, IReadOnlyCollection<DiscountOutlet> outlets, IReadOnlyCollection<DiscountCustomer> customers,
        DateTime? deleted)
    {
        Id = id;
        Created = created;
        Modified = modified;
        TenantId = tenantId;
        Name = name;
        Code = code;
        AllowMultipleUses = allowMultipleUses;
        Type = type;
        OrderFormats = orderFormats;
        ValidPeriod = validPeriod;
        ValidDayOfWeek = validDayOfWeek;
        ValidTimePeriod = validTimePeriod;
        AllValue = allValue;
        Availabilities = availabilities;
        Products = products;
        ProductGroups = productGroups;
        Outlets = outlets;
        Customers = customers;
        Deleted = deleted;
    }

    /// <summary>
    /// ProtoMember numbers are each property's identity on the wire; renumbering one makes messages
    /// already on the queue decode into the wrong property or be skipped.
    /// </summary>
    [ProtoMember(1)]
    public Guid Id { get; set; }
    [ProtoMember(2)]
    public DateTime Created { get; set; }
    [ProtoMember(3)]
    public DateTime Modified { get; set; }
    [ProtoMember(4)]
    public Guid TenantId { get; set; }
    [ProtoMember(5)]
    public string Name { get; set; }
    [ProtoMember(6)]
    public string Code { get; set; }
    [ProtoMember(7)]
    public bool AllowMultipleUses { get; set; }
    [ProtoMember(8)]
    public DiscountTypes Type { get; set; }
    [ProtoMember(9)]
    public OrderFormats OrderFormats { get; set; }
    [ProtoMember(10)]
    public TPeriod ValidPeriod { get; set; }
    [ProtoMember(11)]
    public DayOfWeekTypes ValidDayOfWeek { get; set; }
    [ProtoMember(12)]
    public TTimePeriod ValidTimePeriod { get; set; }
    /// <summary>
    /// Nullable: a null AllValue is left out of the message and reads back as null, while each
    /// DiscountProduct carries its own Value.
    /// </summary>
    [ProtoMember(13)]
    public decimal? AllValue { get; set; }
    [ProtoMember(14)]
    public DiscountAvailabilities Availabilities { get; set; }
    [ProtoMember(15)]
    public IReadOnlyCollection<DiscountProduct> Products { get; set; }
    [ProtoMember(16)]
    public IReadOnlyCollection<DiscountProductGroup> ProductGroups { get; set; }
    [ProtoMember(17)]
    public IReadOnlyCollection<DiscountOutlet> Outlets { get; set; }
    [ProtoMember(18)]
    public IReadOnlyCollection<DiscountCustomer> Customers { get; set; }
    [ProtoMember(19)]
    public DateTime? Deleted { get; set; }

    /// <summary>
    /// A constant, so every instance reports 2.0 whatever its contents.
    /// </summary>
    public Version GetDtoVersion() => new(2, 0);
}
