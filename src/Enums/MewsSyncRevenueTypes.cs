/*
 * Revenue sync kinds; None is 0, then ZReports 1 and Orders 2.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum MewsSyncRevenueTypes
{
    None = 0,
    ZReports = 1,
    Orders = 2,
}
