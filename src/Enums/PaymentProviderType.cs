/*
 * Provider kinds; None is -1, so default(PaymentProviderType), which is 0, is not None.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum PaymentProviderType
{
    None = -1,
    Adyen = 0,
    External = 1,
    Surfboard = 2,
    Simulated = 3
}
