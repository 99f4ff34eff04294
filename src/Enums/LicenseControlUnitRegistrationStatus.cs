/*
 * Registration states; failures are negative (-2 and -1), None is 0, and the pending and done
 * states are positive.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum LicenseControlUnitRegistrationStatus
{
    UnRegistrationFailed = -2,
    RegistrationFailed = -1,
    None = 0,
    UnRegistrationPending = 1,
    UnRegistered = 2,
    RegistrationPending = 3,
    Registered = 4
}
