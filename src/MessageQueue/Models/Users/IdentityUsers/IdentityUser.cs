/*
 * Carries a user's identity record over the message queue: an id, creation and change times, a
 * name, an email with its verified flag, optional deleted and disabled times, and a list of linked
 * external logins. protobuf-net writes it by the numbered ProtoMember tags. GetDtoVersion reports
 * a fixed version for this shape.
 */
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Users.IdentityUsers;

[ProtoContract]
public class IdentityUser: IMessageQueueDto
{
    /// <summary>
    /// Only copies its arguments into the properties and checks none of them. The authentications
    /// list is stored by reference, so later changes the caller makes to that list show here.
    /// </summary>
    public IdentityUser(Guid id,
                        DateTime created,
                        DateTime modified,
                        PersonalName name,
                        EmailAddress email,
                        bool emailVerified,
                        DateTime? deleted,
                        DateTime? disabled,
                        List<IdentityUserAuthentication> authentications)
    {
        this.Id = id;
        this.Created = created;
        this.Modified = modified;
        this.Name = name;
        this.Email = email;
        this.EmailVerified = emailVerified;
        this.Deleted = deleted;
        this.Disabled = disabled;
        this.Authentications = authentications;
    }

    /// <summary>
    /// The empty constructor lets a deserializer such as protobuf-net create an instance and then
    /// fill the tagged properties through their setters.
    /// </summary>
    public IdentityUser() { }

    [ProtoMember(1)]
    public Guid Id { get; set; }

    [ProtoMember(2)]
    public DateTime Created { get; set; }

    [ProtoMember(3)]
    public DateTime Modified { get; set; }

    [ProtoMember(4)]
    public PersonalName Name { get; set; }

    [ProtoMember(5)]
    public EmailAddress Email { get; set; }

    [ProtoMember(6)]
    public bool EmailVerified { get; set; }

    [ProtoMember(7)]
    public DateTime? Deleted { get; set; }

    [ProtoMember(8)]
    public DateTime? Disabled { get; set; }

    /// <summary>
    /// Protobuf writes nothing for an empty list, so a reader may get null here where the sender
    /// had an empty list.
    /// </summary>
    [ProtoMember(9)]
    public List<IdentityUserAuthentication> Authentications { get; set; }
    
    /// <summary>
    /// Returns 1.3 for every instance, whatever the property values are.
    /// </summary>
    public Version GetDtoVersion()
    {
        return new Version(1, 3);
    }
}
