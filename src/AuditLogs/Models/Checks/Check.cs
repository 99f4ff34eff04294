using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Models.Checks;

/// <summary>
/// Protobuf field numbers below form the wire contract; never renumber or reuse one, and add new
/// members with new numbers.
/// </summary>
[ProtoContract]
public class Check : IAuditLogDto
{
    /// <summary>
    /// Used by Json.NET so values can be read back despite the many parameters; parameter names
    /// must match property names.
    /// </summary>
    [JsonConstructor]
    public Check(Guid id, Guid outletId, DateTime created, DateTime modified, 
        OrderFormats orderFormat, Guid saleSourceId, Money totalAmount, 
        Money totalAmountPlusTip, Money taxAmount, Money subtotalInclTax, Money subtotalExclTax, 
        Money subTotalDiscountInclTax, Money subTotalDiscountExclTax, 
        Money remainingAmountToPay, Guid? discountId, string discountName, 
        DiscountValue discountValue, CurrencyCode currency, SalesLocationInfo salesLocation,
        Guid createdCheckTenantUserId, Guid? closedCheckTenantUserId,
        Guid createdCheckClientId, Guid? closedCheckClientId, Guid? orderId,
        bool isClosed, long? customTicketNumber, CompanyInfo companyInfo, int? guestCount, List<CheckItem> items)
    {
        Id = id;
        OutletId = outletId;
        Created = created;
        Modified = modified;
        OrderFormat = orderFormat;
        SaleSourceId = saleSourceId;
        TotalAmount = totalAmount;
        TotalAmountPlusTip = totalAmountPlusTip;
        TaxAmount = taxAmount;
        SubtotalInclTax = subtotalInclTax;
        SubtotalExclTax = subtotalExclTax;
        SubTotalDiscountInclTax = subTotalDiscountInclTax;
        SubTotalDiscountExclTax = subTotalDiscountExclTax;
        RemainingAmountToPay = remainingAmountToPay;
        DiscountId = discountId;
        DiscountName = discountName;
        DiscountValue = discountValue;
        Currency = currency;
        SalesLocation = salesLocation;
        CreatedCheckTenantUserId = createdCheckTenantUserId;
        ClosedCheckTenantUserId = closedCheckTenantUserId;
        CreatedCheckClientId = createdCheckClientId;
        ClosedCheckClientId = closedCheckClientId;
        OrderId = orderId;
        IsClosed = isClosed;
        CustomTicketNumber = customTicketNumber;
        CompanyInfo = companyInfo;
        GuestCount = guestCount;
        Items = items;
    }
    
    /// <summary>
    /// Protobuf creates instances through this and then sets members by field number.
    /// </summary>
    private Check() { }  // Constructor for ProtoBuf serialization

    /// <summary>
    ///     Gets the unique identifier of the check.
    /// </summary>
    [ProtoMember(1)]
    public Guid Id { get; set; }

    /// <summary>
    ///     Gets the outlet unique identifier.
    /// </summary>
    [ProtoMember(2)]
    public Guid OutletId { get; set; }

    /// <summary>
    ///     Gets or sets the created.
    /// </summary>
    [ProtoMember(3)]
    public DateTime Created { get; set; }

    /// <summary>
    ///     Gets or sets the modified
    /// </summary>
    [ProtoMember(4)]
    public DateTime Modified { get; set; }

    /// <summary>
    ///     Gets the order format.
    /// </summary>
    [ProtoMember(5)]
    public OrderFormats OrderFormat { get; set; }

    /// <summary>
    ///     Gets the sale source id.
    /// </summary>
    [ProtoMember(6)]
    public Guid SaleSourceId { get; set; }

    /// <summary>
    ///     Gets or sets the total amount.
    /// </summary>
    [ProtoMember(7)]
    public Money TotalAmount { get; set; }

    /// <summary>
    ///     Gets or sets the total amount plus tip.
    /// </summary>
    [ProtoMember(8)]
    public Money TotalAmountPlusTip { get; set; }

    /// <summary>
    ///     Gets or sets the tax amount.
    /// </summary>
    [ProtoMember(9)]
    public Money TaxAmount { get; set; }

    /// <summary>
    ///     Gets or sets the subtotal including tax.
    /// </summary>
    [ProtoMember(10)]
    public Money SubtotalInclTax { get; set; }

    /// <summary>
    ///     Gets or sets the subtotal excluding tax.
    /// </summary>
    [ProtoMember(11)]
    public Money SubtotalExclTax { get; set; }

    /// <summary>
    ///     Gets or sets the subtotal discount including tax.
    /// </summary>
    [ProtoMember(12)]
    public Money SubTotalDiscountInclTax { get; set; }

    /// <summary>
    ///     Gets or sets the subtotal discount excluding tax.
    /// </summary>
    [ProtoMember(13)]
    public Money SubTotalDiscountExclTax { get; set; }

    /// <summary>
    ///     Gets the remaining amount to pay.
    /// </summary>
    [ProtoMember(14)]
    public Money RemainingAmountToPay { get; set; }

    /// <summary>
    ///     Gets or sets the related discount id.
    /// </summary>      
    [ProtoMember(15)]
    public Guid? DiscountId { get; set; }

    /// <summary>
    ///     Gets or sets the discount applied name.
    /// </summary>
    [ProtoMember(16)]
    public string DiscountName { get; set; }

    /// <summary>
    ///     Gets or sets the discount value.
    /// </summary>
    [ProtoMember(17)]
    public DiscountValue DiscountValue { get; set; }

    /// <summary>
    ///     Gets the currency code.
    /// </summary>
    [ProtoMember(18)]
    public CurrencyCode Currency { get; set; }

    /// <summary>
    ///     Gets the sales location info.
    /// </summary>
    [ProtoMember(19)]
    public SalesLocationInfo SalesLocation { get; set; }

    /// <summary>
    ///     Gets the created check tenant user id.
    /// </summary>
    [ProtoMember(20)]
    public Guid CreatedCheckTenantUserId { get; set; }

    /// <summary>
    ///     Gets the closed check tenant user id.
    /// </summary>
    [ProtoMember(21)]
    public Guid? ClosedCheckTenantUserId { get; set; }

    /// <summary>
    ///     Gets the created check client id.
    /// </summary>
    [ProtoMember(22)]
    public Guid CreatedCheckClientId { get; set; }

    /// <summary>
    ///     Gets the closed check client id.
    /// </summary>
    [ProtoMember(23)]
    public Guid? ClosedCheckClientId { get; set; }

    /// <summary>
    ///     Gets the order id.
    /// </summary>
    [ProtoMember(24)]
    public Guid? OrderId { get; set; }

    /// <summary>
    ///     Gets if the check is closed.
    /// </summary>
    [ProtoMember(25)]
    public bool IsClosed { get; set; }

    /// <summary>
    /// Null when no custom ticket number was assigned.
    /// </summary>
    [ProtoMember(26)]
    public long? CustomTicketNumber { get; set; }

    /// <summary>
    ///     Gets the company info.
    /// </summary>
    [ProtoMember(27)]
    public CompanyInfo CompanyInfo { get; set; }

    /// <summary>
    /// Null when the guest count was not recorded.
    /// </summary>
    [ProtoMember(28)]
    public int? GuestCount { get; set; }

    /// <summary>
    ///     Gets the check items part of the check.
    /// </summary>
    [ProtoMember(29)]
    public List<CheckItem> Items { get; set; }
    
    /// <summary>
    /// Version of this record's shape; raise it when members change so stored records can be told
    /// apart.
    /// </summary>
    public Version GetDtoVersion()
    {
        return new Version(1, 0);
    }
}
