/*
 * Holds one way a tenant user can authenticate: the entry's id, an AuthenticationTypes kind and
 * the matching value kept as a string.
 */
using Weltetor.Wildcat.Domain.Abstractions.Enums;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Users.TenantUsers;

public class TenantUserAuthentication
{
    /// <summary>
    /// Copies its arguments only. The string is not checked for null or empty.
    /// </summary>
    public TenantUserAuthentication(Guid id,
                                    AuthenticationTypes authenticationType,
                                    string authentication)
    {
        this.Id = id;
        this.AuthenticationType = authenticationType;
        this.Authentication = authentication;
    }

    public TenantUserAuthentication() { }

    public Guid Id { get; set; }

    public AuthenticationTypes AuthenticationType { get; set; }

    public string Authentication { get; set; }
}
