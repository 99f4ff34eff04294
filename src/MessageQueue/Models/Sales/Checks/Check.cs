/*
 * Carries one sales check across the message queue as a flat snapshot: its amounts, discount, who
 * created and closed it, and its items, payments, metadata and incremental numbering. It can be
 * built two ways. Newtonsoft.Json calls the tagged constructor, binding each JSON property to the
 * parameter with the matching name, while protobuf fills the settable properties by their
 * ProtoMember numbers. No amount is computed here; every value is stored exactly as the sender
 * supplied it, and GetDtoVersion reports 2.1 so consumers can tell which layout they received.
 */
using System.Linq;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Sales.Incrementals;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using Newtonsoft.Json;
using ProtoBuf;
using Incremental = Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Sales.Incrementals.Incremental;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Sales.Checks;

/// <summary>
/// The domain model of a Check
/// </summary>
[ProtoContract]
public class Check: IMessageQueueDto
{
    #nullable disable
    /// <summary>
    /// instantiate an Check with given properties. tag the constructor in JSON Constructor so that we can instantiate it.
    /// </summary>
    /// <returns></returns>
    /// These parameters are given from the constructor to MessageQueue's Deserialize.
    [JsonConstructor]
    public Check(Guid id, Guid outletId, DateTime created, DateTime modified, OrderFormats orderFormat, Guid saleSourceId, Money totalAmount, Money totalAmountPlusTip, Money taxAmount, Money subtotalInclTax,
                 Money subtotalExclTax, Money subTotalDiscountInclTax, Money subTotalDiscountExclTax, Money remainingAmountToPay, Guid? discountId, string discountName,
                 DiscountValue discountValue, CurrencyCode currency, SalesLocationInfo salesLocation, Guid createdCheckTenantUserId, Guid? closedCheckTenantUserId,
                 Guid createdCheckClientId, Guid? closedCheckClientId, Guid? orderId, bool isClosed, long? customTicketNumber, CompanyInfo companyInfo,
                 List<CheckItem> items, List<CheckPayment> payments, List<CheckMetadata> metadata, int? guestCount, Incremental incremental) {
        // Each parameter is copied straight to its property with no validation or defaulting, so a
        // null list, string or Money value stays null on the check.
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
        // The three lists are assigned by reference, so later changes the caller makes to those
        // lists also show up in this check.
        Items = items;
        Payments = payments;
        Metadata = metadata;
        GuestCount = guestCount;
        Incremental = incremental;
    }

    /// <summary>
    ///  Private constructor is used by EF Core to create an instance. [NotUsed]
    /// </summary>
    private Check() { }

    /// <summary>
    /// Protobuf writes each property under its number, not its name, so renumbering or reusing a
    /// number breaks reading of messages already written with the old layout.
    /// </summary>
    [ProtoMember(1)]
    public Guid Id { get; set; }
    [ProtoMember(2)]
    public Guid OutletId { get; set; }
    [ProtoMember(3)]
    public DateTime Created { get; set; }
    [ProtoMember(4)]
    public DateTime Modified { get; set; }
    [ProtoMember(5)]
    public OrderFormats OrderFormat { get; set; }
    [ProtoMember(6)]
    public Guid SaleSourceId { get; set; }
    [ProtoMember(7)]
    public Money TotalAmount { get; set; }
    [ProtoMember(8)]
    public Money TotalAmountPlusTip { get; set; }
    [ProtoMember(9)]
    public Money TaxAmount { get; set; }
    [ProtoMember(10)]
    public Money SubtotalInclTax { get; set; }
    [ProtoMember(11)]
    public Money SubtotalExclTax { get; set; }
    [ProtoMember(12)]
    public Money SubTotalDiscountInclTax { get; set; }
    [ProtoMember(13)]
    public Money SubTotalDiscountExclTax { get; set; }
    [ProtoMember(14)]
    public Money RemainingAmountToPay { get; set; }
    [ProtoMember(15)]
    public Guid? DiscountId { get; set; }
    [ProtoMember(16)]
    public string DiscountName { get; set; }
    [ProtoMember(17)]
    public DiscountValue DiscountValue { get; set; }
    [ProtoMember(18)]
    public CurrencyCode Currency { get; set; }
    [ProtoMember(19)]
    public SalesLocationInfo SalesLocation { get; set; }
    /// <summary>
    /// The creating user and client ids are plain Guids, while the closing ids and OrderId are
    /// nullable, so these can be absent instead of carrying Guid.Empty.
    /// </summary>
    [ProtoMember(20)]
    public Guid CreatedCheckTenantUserId { get; set; }
    [ProtoMember(21)]
    public Guid? ClosedCheckTenantUserId { get; set; }
    [ProtoMember(22)]
    public Guid CreatedCheckClientId { get; set; }
    [ProtoMember(23)]
    public Guid? ClosedCheckClientId { get; set; }
    [ProtoMember(24)]
    public Guid? OrderId { get; set; }
    /// <summary>
    /// IsClosed travels as its own flag and is not derived from the closing ids anywhere in this
    /// class.
    /// </summary>
    [ProtoMember(25)]
    public bool IsClosed { get; set; }
    [ProtoMember(26)]
    public long? CustomTicketNumber { get; set; }
    [ProtoMember(27)]
    public CompanyInfo CompanyInfo { get; set; }
    [ProtoMember(28)]
    public List<CheckItem> Items { get; set; }
    [ProtoMember(29)]
    public List<CheckPayment> Payments { get; set; }
    [ProtoMember(30)]
    public List<CheckMetadata> Metadata { get; set; }
    [ProtoMember(31)]
    public int? GuestCount { get; set; }
    /// <summary>
    /// This property has the same name as its type, and the using alias at the top of the file ties
    /// that type to the Incrementals namespace.
    /// </summary>
    [ProtoMember(32)]
    public Incremental Incremental { get; set; }

    /// <summary>
    /// Gets the dto version
    /// </summary>
    /// <returns> dto version</returns>
    public Version GetDtoVersion() => new Version(2, 1);
}
#nullable restore
