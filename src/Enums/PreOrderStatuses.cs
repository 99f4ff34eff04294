
/*
 * Only None is numbered, so Created is 1 through Rejected at 8, and an insertion renumbers every
 * later member.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums
{
    public enum PreOrderStatuses
    {
        None = 0,
        Created,
        ApprovalPending,
        Activated,
        Started,
        Waiting,
        Pending,
        Completed,
        Rejected,
    }
}
