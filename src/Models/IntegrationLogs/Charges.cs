/*
 * None is 0 and the default; Positive and Negative are 1 and 2.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Models.IntegrationLogs;

public enum Charges
{
    None,
    Positive,
    Negative
}
