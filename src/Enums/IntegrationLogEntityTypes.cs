/*
 * Entity kinds for integration logs with explicit values 0 to 13; None is 0, so an unset value
 * reads as None.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum IntegrationLogEntityTypes
{
    None = 0,
    Company = 1,
    Customer = 2,
    Invoice = 3,
    ZReport = 4,
    Payment = 5,
    LabourCost = 6,
    Order = 7,
    SettlmentReport = 8,
    Product = 9,
    ScheduledJob = 10,
    InvoiceTip = 11,
    AdyenFeeReport = 12,
    RaindanceReport = 13
}
