/*
 * ReduceAmountOn targets: Cash is 0 and the default, TipPayment is 1.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum ReduceAmountOn
{
    Cash = 0,
    TipPayment = 1,
}
