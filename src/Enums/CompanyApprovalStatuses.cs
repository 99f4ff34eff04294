/*
 * Company approval statuses; None is 0, so an unset value reads as None.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum CompanyApprovalStatuses
{
    None = 0,
    Pending = 1,
    Approved = 2,
    Rejected = 3
}
