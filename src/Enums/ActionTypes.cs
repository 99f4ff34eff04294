/*
 * Action kinds numbered 0 to 9 explicitly, so PreviousOrders is also the enum's default value.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum ActionTypes
{
    PreviousOrders = 0,
    PaymentTerminalsModal = 1,
    PaymentTerminal = 2,
    Ticket = 3,
    PrintPreview = 4,
    Cash = 5,
    OpenCashBox = 6,
    WayOfPayment = 7,
    WayOfPaymentModal = 8,
    AirportLounge = 9
}
