/*
 * Event kinds carried in an envelope's Type, each with an explicit number. Members are not listed
 * in numeric order, but each value from 0 to 43 is used exactly once, so the next free number is
 * 44. Unknown is -1, which makes default(EventTypes) equal to Created (0), not Unknown.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue;

public enum EventTypes
{
    Unknown = -1,
    Created = 0,
    Updated = 1,
    Deleted = 2,
    UnDeleted = 3,
    Refunded = 4,
    Metadata = 5,
    RefundRequested = 26,
    Captured = 35,
    ItemAdded = 22,
    ItemUpdated = 23,
    ItemDeleted = 24,
    Retry = 29,
    CashBoxOpen = 6,
    Paid = 7,
    PaymentUpdated = 8,
    ReceiptCopy = 9,
    ChangeSumUpdated = 10,
    Published = 11,
    InitialCreated = 12,
    InitialDeleted = 13,
    InitialRefunded = 14,
    OpenChecksUpdated = 15,
    VoucherBasisIntegration = 16,
    IntegrationLogRetry = 17,
    Print = 18,
    Anonymized = 19,
    Sync = 20,
    SetTip = 21,
    OrderPublished = 25,
    IncrementalUnpredict = 27,
    UnhandledRefundHandled = 28,
    UpdatePrinter = 30,
    TestJobStart = 31,
    TestJobStop = 32,
    TestJobRequestResponse = 33,
    TestJobFinished = 34,
    CardRevenue = 36,
    CashBoxClose = 37,
    ExternalIdUpdated = 38,
    OrderInvoiceHandlingUpdated = 39,
    OrderInvoiceSyncIntegrationResult = 40,
    VoucherBasisRecalculated = 41,
    ClientLastOnlineUpdated = 42,
    OutletLicensePoolUpdated = 43
}
