/*
 * Tip display modes: AddedToPaymentAmount is 0 and the default, the separate mode is 1.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum ShowTipAs
{
    AddedToPaymentAmount = 0,
    SeperateTipPayment = 1
}
