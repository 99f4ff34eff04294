/*
 * None (0) is the default; Pending, Approved and Rejected are 1 to 3.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Models.Companies;

public enum ApprovalStatuses
{
    None,
    Pending,
    Approved,
    Rejected
}
