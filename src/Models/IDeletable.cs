/*
 * Reversible delete: a nullable deletion time, a flag, Delete and UnDelete.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Models;

public interface IDeletable
{
    DateTime? Deleted { get; }
    bool IsDeleted { get; }
    void Delete();
    void UnDelete();
}
