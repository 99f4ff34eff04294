/*
 * Message-queue DTO carrying an outlet's full configuration: identity, tenant, timestamps, naming
 * and contact data, opening hours, and many switches and account ids for vouchers, gift cards,
 * tips, wallets, kitchen tickets and invoicing. A single positional constructor copies each
 * argument into the matching property. protobuf-net instead uses the parameterless constructor and
 * fills properties by tag. Tags follow declaration order, with Custom5 last at 46.
 * OutletOpeningHours, defined below, is the element type of the opening-hours list.
 */
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Outlets;

[ProtoContract]
public class Outlet : IMessageQueueDto
{
    /// <summary>
    /// Arguments are positional and many share a type (strings, bools, nullable Guids), so swapping
    /// two of the same type still compiles. No argument is checked, so nulls are stored as given.
    /// </summary>
    public Outlet(Guid id, Guid tenantId, DateTime created, DateTime modified, string name, string timeZoneId,
        List<OutletOpeningHours> openingHours, DateTime? disabled, DateTime? deleted, string legalName,
        GeneralAddress address, string telephoneNumber, string businessNumber, OutletOptions options, TimeOnly autoOrderVoucherBasisTime,
        bool generateAutoOrderVoucherBasis,
        VoucherTracking voucherTracking,
        string custom1, string custom2, string custom3, string custom4, string custom5,
        string verificationSeries,
        TipSettings tipSettings,
        EmailAddress email,
        decimal giftCardValidityPeriod,
        Guid? overdueGiftCardAccountId,
        Guid? logoId,
        string color,
        bool sellGiftCardsInPos,
        bool enableGuestCountInPos,
        string smsSenderId,
        bool sendTicketsAutomaticallyToKDS,
        bool acceptAutomaticallyFromKDS,
        bool autoForwardTicketsInTicketFlow,
        bool enablePartiallyPrepareOrders,
        Guid? adyenFeeAccountId,
        string languageCode,
        InvoiceSalesInStandardZReport invoiceSalesInStandardZReport,
        bool enableWalletsInOutlet,
        decimal? minimumWalletTopUpValue,
        Guid? overdueWalletAccountId, 
        bool topUpWalletsFromExpress,
        bool useSalesStartDateAsBookKeepingDate,
        bool selectInvoiceOrderTypePerTransaction,
        InvoiceOrderTypes defaultInvoiceOrderType)
    {
        Id = id;
        TenantId = tenantId;
        Created = created;
        Modified = modified;
        Name = name;
        TimeZoneId = timeZoneId;
        // The caller's list is stored by reference, not copied, so later changes to that list show
        // up in this Outlet.
        OpeningHours = openingHours;
        Disabled = disabled;
        Deleted = deleted;
        LegalName = legalName;
        Address = address;
        TelephoneNumber = telephoneNumber;
        BusinessNumber = businessNumber;
        Options = options;
        AutoOrderVoucherBasisTime = autoOrderVoucherBasisTime;
        GenerateAutoOrderVoucherBasis = generateAutoOrderVoucherBasis;
        VoucherTracking = voucherTracking;
        Custom1 = custom1;
        Custom2 = custom2;
        Custom3 = custom3;
        Custom4 = custom4;
        Custom5 = custom5;
        VerificationSeries = verificationSeries;
        TipSettings = tipSettings;
        Email = email;
        // The argument is a non-nullable decimal assigned to a decimal? property. A constructed
        // Outlet therefore always has a value here; null only arrives through the setter or a
        // message without tag 25.
        GiftCardValidityPeriod = giftCardValidityPeriod;
        OverdueGiftCardAccountId = overdueGiftCardAccountId;
        LogoId = logoId;
        Color = color;
        SellGiftCardsInPos = sellGiftCardsInPos;
        EnableGuestCountInPos = enableGuestCountInPos;
        SmsSenderId = smsSenderId;
        SendTicketsAutomaticallyToKDS = sendTicketsAutomaticallyToKDS;
        AcceptAutomaticallyFromKDS = acceptAutomaticallyFromKDS;
        AutoForwardTicketsInTicketFlow = autoForwardTicketsInTicketFlow;
        EnablePartiallyPrepareOrders = enablePartiallyPrepareOrders;
        AdyenFeeAccountId = adyenFeeAccountId;
        LanguageCode = languageCode;
        InvoiceSalesInStandardZReport = invoiceSalesInStandardZReport;
        EnableWalletsInOutlet = enableWalletsInOutlet;
        MinimumWalletTopUpValue = minimumWalletTopUpValue;
        OverdueWalletAccountId = overdueWalletAccountId;
        TopUpWalletsFromExpress = topUpWalletsFromExpress;
        UseSalesStartDateAsBookKeepingDate = useSalesStartDateAsBookKeepingDate;
        SelectInvoiceOrderTypePerTransaction = selectInvoiceOrderTypePerTransaction;
        DefaultInvoiceOrderType = defaultInvoiceOrderType;
    }

    /// <summary>
    /// Used by protobuf-net for deserialization. It leaves every property at its default, including
    /// a null OpeningHours list.
    /// </summary>
    public Outlet() { }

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

    [ProtoMember(6)]
    public string TimeZoneId { get; set; }

    /// <summary>
    /// protobuf-net writes nothing for an empty list, and the parameterless constructor does not
    /// create one. An empty OpeningHours therefore arrives on the receiving side as null.
    /// </summary>
    [ProtoMember(7)]
    public List<OutletOpeningHours> OpeningHours { get; set; }

    [ProtoMember(8)]
    public DateTime? Disabled { get; set; }

    [ProtoMember(9)]
    public DateTime? Deleted { get; set; }

    [ProtoMember(10)]
    public string LegalName { get; set; }

    /// <summary>
    /// Address, Options, VoucherTracking, TipSettings and Email are nested types. Each must be
    /// serializable by protobuf-net for an Outlet to be written.
    /// </summary>
    [ProtoMember(11)]
    public GeneralAddress Address { get; set; }

    [ProtoMember(12)]
    public string TelephoneNumber { get; set; }

    [ProtoMember(13)]
    public string BusinessNumber { get; set; }

    [ProtoMember(14)]
    public OutletOptions Options { get; set; }

    [ProtoMember(15)]
    public TimeOnly AutoOrderVoucherBasisTime { get; set; }

    [ProtoMember(16)]
    public bool GenerateAutoOrderVoucherBasis { get; set; }

    [ProtoMember(17)]
    public VoucherTracking VoucherTracking { get; set; }

    /// <summary>
    /// Custom1 to Custom4 are declared nullable and Custom5 is not, although the constructor fills
    /// all five the same way.
    /// </summary>
    [ProtoMember(18)]
    public string? Custom1 { get; set; }

    [ProtoMember(19)]
    public string? Custom2 { get; set; }

    [ProtoMember(20)]
    public string? Custom3 { get; set; }

    [ProtoMember(21)]
    public string? Custom4 { get; set; }

    /// <summary>
    /// Tag 22 belongs to VerificationSeries, not Custom5. Reordering the properties in source is
    /// harmless, but changing these numbers is not.
    /// </summary>
    [ProtoMember(22)]
    public string VerificationSeries { get; set; }

    [ProtoMember(23)]
    public TipSettings TipSettings { get; set; }

    [ProtoMember(24)]
    public EmailAddress Email { get; set; }

    [ProtoMember(25)]
    public decimal? GiftCardValidityPeriod { get; set; }

    [ProtoMember(26)]
    public Guid? OverdueGiftCardAccountId { get; set; }

    [ProtoMember(27)]
    public Guid? LogoId { get; set; }

    [ProtoMember(28)]
    public string Color { get; set; }

    [ProtoMember(29)]
    public bool SellGiftCardsInPos { get; set; }

    [ProtoMember(30)]
    public bool EnableGuestCountInPos { get; set; }

    [ProtoMember(31)]
    public string SmsSenderId { get; set; }

    [ProtoMember(32)]
    public bool SendTicketsAutomaticallyToKDS { get; set; }
    
    [ProtoMember(33)]
    public bool AcceptAutomaticallyFromKDS { get; set; }

    [ProtoMember(34)]
    public bool AutoForwardTicketsInTicketFlow { get; set; }

    [ProtoMember(35)]
    public bool EnablePartiallyPrepareOrders { get; set; }

    [ProtoMember(36)]
    public Guid? AdyenFeeAccountId { get; set; }

    [ProtoMember(37)]
    public string LanguageCode { get; set; }

    [ProtoMember(38)]
    public InvoiceSalesInStandardZReport InvoiceSalesInStandardZReport { get; set; }

    [ProtoMember(39)]
    public bool EnableWalletsInOutlet { get; set; }

    [ProtoMember(40)]
    public decimal? MinimumWalletTopUpValue { get; set; }

    [ProtoMember(41)]
    public Guid? OverdueWalletAccountId { get; set; }

    [ProtoMember(42)]
    public bool TopUpWalletsFromExpress { get; set; }

    [ProtoMember(43)]
    public bool UseSalesStartDateAsBookKeepingDate { get; set; }

    [ProtoMember(44)]
    public bool SelectInvoiceOrderTypePerTransaction { get; set; }

    [ProtoMember(45)]
    public InvoiceOrderTypes DefaultInvoiceOrderType { get; set; }

    /// <summary>
    /// Custom5 holds the last tag, 46, out of step with its position among the constructor
    /// arguments.
    /// </summary>
    [ProtoMember(46)]
    public string Custom5 { get; set; }

    /// <summary>
    /// Reports 2.1 for every Outlet, whichever optional fields are set.
    /// </summary>
    public Version GetDtoVersion()
    {
        return new Version(2, 1);
    }
}

/// <summary>
/// Element type of Outlet.OpeningHours, serialized as a nested message inside Outlet. It is not an
/// IMessageQueueDto and has no version of its own.
/// </summary>
[ProtoContract]
public class OutletOpeningHours
{
    public OutletOpeningHours(HoursTypes type, TOpenHourDefinition openHourDefinition, OrderFormats orderFormat,
        string description, SortPosition position, bool isDefault)
    {
        Type = type;
        OpenHourDefinition = openHourDefinition;
        OrderFormat = orderFormat;
        Description = description;
        Position = position;
        IsDefault = isDefault;
    }

    /// <summary>
    /// Needed so protobuf-net can build each list element before filling it from the message.
    /// </summary>
    public OutletOpeningHours() { }
    [ProtoMember(1)]
    public HoursTypes Type { get; set; }
    /// <summary>
    /// Serialized as a nested message, so TOpenHourDefinition must itself be serializable by
    /// protobuf-net.
    /// </summary>
    [ProtoMember(2)]
    public TOpenHourDefinition OpenHourDefinition { get; set; }
    [ProtoMember(3)]
    public OrderFormats OrderFormat { get; set; }
    [ProtoMember(4)]
    public string Description { get; set; }
    [ProtoMember(5)]
    public SortPosition Position { get; set; }
    [ProtoMember(6)]
    public bool IsDefault { get; set; }
}
