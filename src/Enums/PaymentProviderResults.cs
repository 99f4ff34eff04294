/*
 * Provider results 0 to 3; Completed is 0 and so the default.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum PaymentProviderResults
{
    Completed = 0,
    ActionRequired = 1,
    Refused = 2,
    Received = 3
}
