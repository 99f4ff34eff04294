/*
 * Carries a tenant-scoped user over the message queue: its ids, creation and change times, an
 * optional link to an identity user, contact and name data, flags for broadcast emails, system
 * user and tenant admin, optional integration data, optional disabled and deleted times, and three
 * child collections. The children cover authentications, outlets and permission groups.
 * protobuf-net writes the object by tag number. GetDtoVersion returns a constant 2.0.
 */
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Users.TenantUsers;

[ProtoContract]
public class TenantUser : IMessageQueueDto
{
    /// <summary>
    /// Copies its arguments and checks nothing, so null collections or Guid.Empty ids pass straight
    /// through. The three collections are stored by reference and are not copied.
    /// </summary>
    public TenantUser(Guid id,
                      Guid tenantId,
                      DateTime created,
                      DateTime modified,
                      Guid? identityUserId,
                      EmailAddress email,
                      PersonalName name,
                      string socialSecurityNumber,
                      bool receiveBroadcastEmails,
                      bool isSystemUser,
                      Guid? integrationId,
                      IntegrationTypes? integrationType,
                      DateTime? disabled,
                      DateTime? deleted,
                      IReadOnlyCollection<TenantUserAuthentication> authentications,
                      IReadOnlyCollection<TenantUserOutlet> outlets,
                      IReadOnlyCollection<TenantUserPermissionGroup> permissionGroups,
                      bool isTenantAdmin)
    {
        this.Id = id;
        this.TenantId = tenantId;
        this.Created = created;
        this.Modified = modified;
        this.IdentityUserId = identityUserId;
        this.Email = email;
        this.Name = name;
        this.SocialSecurityNumber = socialSecurityNumber;
        this.ReceiveBroadcastEmails = receiveBroadcastEmails;
        this.IsSystemUser = isSystemUser;
        this.IntegrationId = integrationId;
        this.IntegrationType = integrationType;
        this.Disabled = disabled;
        this.Deleted = deleted;
        this.Authentications = authentications;
        this.Outlets = outlets;
        this.PermissionGroups = permissionGroups;
        this.IsTenantAdmin = isTenantAdmin;
    }

    /// <summary>
    /// Lets a deserializer create an empty instance and set the tagged properties one by one.
    /// </summary>
    public TenantUser() { }

    [ProtoMember(1)]
    public Guid Id { get; set; }

    [ProtoMember(2)]
    public Guid TenantId { get; set; }

    [ProtoMember(3)]
    public DateTime Created { get; set; }

    [ProtoMember(4)]
    public DateTime Modified { get; set; }

    /// <summary>
    /// Nullable, so a tenant user with no linked identity user is held as null rather than as
    /// Guid.Empty.
    /// </summary>
    [ProtoMember(5)]
    public Guid? IdentityUserId { get; set; }

    [ProtoMember(6)]
    public EmailAddress Email { get; set; }

    [ProtoMember(7)]
    public PersonalName Name { get; set; }

    [ProtoMember(8)]
    public string? SocialSecurityNumber { get; set; }

    [ProtoMember(9)]
    public bool ReceiveBroadcastEmails { get; set; }

    [ProtoMember(10)]
    public bool IsSystemUser { get; set; }

    /// <summary>
    /// IntegrationId and IntegrationType are each nullable and are set independently. Nothing here
    /// requires both to be null or both to be set.
    /// </summary>
    [ProtoMember(11)]
    public Guid? IntegrationId { get; set; }

    [ProtoMember(12)]
    public IntegrationTypes? IntegrationType { get; set; }

    [ProtoMember(13)]
    public DateTime? Disabled { get; set; }

    [ProtoMember(14)]
    public DateTime? Deleted { get; set; }

    /// <summary>
    /// Tag 15 even though isTenantAdmin is the constructor's last parameter. Tag numbers, not
    /// constructor or declaration order, fix the wire layout, so an existing number must not be
    /// renumbered or reused.
    /// </summary>
    [ProtoMember(15)]
    public bool IsTenantAdmin { get; set; }

    [ProtoMember(16)]
    public IReadOnlyCollection<TenantUserAuthentication> Authentications { get; set; }

    [ProtoMember(17)]
    public IReadOnlyCollection<TenantUserOutlet> Outlets { get; set; }

    [ProtoMember(18)]
    public IReadOnlyCollection<TenantUserPermissionGroup> PermissionGroups { get; set; }

    /// <summary>
    /// Returns 2.0 for every instance.
    /// </summary>
    public Version GetDtoVersion()
    {
        return new Version(2, 0);
    }
}
