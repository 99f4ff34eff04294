/*
 * Payment integration kinds numbered from 1; 0 matches no member.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum PaymentIntegrationTypes
{
    AdyenECOM = 1,
    AdyenPOS = 2
}
