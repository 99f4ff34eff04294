/*
 * Tenant kinds; Test is 0, so an unset tenant type reads as Test.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum TenantTypes
{
    Test = 0,
    Live = 1
}
