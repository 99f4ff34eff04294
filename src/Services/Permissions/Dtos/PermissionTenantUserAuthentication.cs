/*
 * A login method of a tenant user, pairing the authentication kind with its string value. It is
 * immutable and deserialized by Newtonsoft through the constructor.
 */
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Newtonsoft.Json;

namespace Weltetor.Wildcat.Domain.Abstractions.Services.Permissions.Dtos
{
    public class PermissionTenantUserAuthentication : IDto
    {
        [JsonConstructor]
        public PermissionTenantUserAuthentication(
            AuthenticationTypes authenticationType,
            string authentication
            )
        {
            AuthenticationType = authenticationType;
            Authentication = authentication;
        }

        public AuthenticationTypes AuthenticationType { get; }

        public string Authentication { get; }
    }
}
