/*
 * Carries an admin user, with its email, name and role value objects, as a protobuf message-queue
 * payload and reports version 1.1.
 */
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Users.Admins;

[ProtoContract]
public class AdminUser : IMessageQueueDto
{
    public AdminUser(Guid id, Guid identityUserId, EmailAddress email, PersonalName name, AdminRoles role, DateTime created, DateTime? deleted, DateTime? disabled)
    {
        Id = id;
        IdentityUserId = identityUserId;
        Email = email;
        Name = name;
        Role = role;
        Created = created;
        Deleted = deleted;
        Disabled = disabled;
    }

    public AdminUser()
    {
    }

    [ProtoMember(1)] public Guid Id { get; set; }
    [ProtoMember(2)] public Guid IdentityUserId { get; set; }
    [ProtoMember(3)] public EmailAddress Email { get; set; }
    [ProtoMember(4)] public PersonalName Name { get; set; }
    /// <summary>
    /// Role sits between members 4 and 5 in the source but is field 7 on the wire, because only the
    /// number, not the position, identifies a field. It is an enum, so it is written by its numeric
    /// value, and changing the AdminRoles values changes what existing payloads mean.
    /// </summary>
    [ProtoMember(7)] public AdminRoles Role { get; set; }
    [ProtoMember(5)] public DateTime Created { get; set; }
    [ProtoMember(6)] public DateTime? Deleted { get; set; }
    [ProtoMember(8)] public DateTime? Disabled { get; set; }

    /// <summary>
    /// V1.1 - Added Role
    /// </summary>
    public Version GetDtoVersion()
    {
        return new Version(1, 1);
    }
}
