/*
 * Updateable object that also carries a nullable original time.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Models;

public interface IUpsertable : IUpdateable
{
    DateTime? OriginalTime { get; }
}
