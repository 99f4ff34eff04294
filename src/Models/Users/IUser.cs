/*
 * User linked to an identity user by its Guid.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Models.Users;

public interface IUser
{
    Guid IdentityUserId { get; }
}
