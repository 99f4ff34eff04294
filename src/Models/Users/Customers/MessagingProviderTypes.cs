/*
 * Two messaging providers with explicit values 0 and 1.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Models.Users.Customers;

public enum MessagingProviderTypes
{
    Firebase = 0,
    OneSignal = 1
}
