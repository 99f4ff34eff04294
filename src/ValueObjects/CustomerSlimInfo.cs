/*
 * Holds a customer's e-mail, first name, last name and phone number as one value object that is
 * copied and compared part by part. None of the four strings is checked on the way in.
 */
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

/// <summary>
/// The contact details of a customer carried on sale metadata, without a customer id; every part
/// may be null.
/// </summary>
[ProtoContract]
public class CustomerSlimInfo : ValueObject<CustomerSlimInfo>
{
    [JsonConstructor]
    public CustomerSlimInfo(string? email, string? firstName, string? lastName, string? phoneNumber)
    {
        Email = email;
        FirstName = firstName;
        LastName = lastName;
        PhoneNumber = phoneNumber;
    }

    private CustomerSlimInfo() { }

    /// <summary>
    /// The protobuf member numbers 1 to 4 fix each part's place on the wire; renumbering one stops
    /// data already written from reading back into the same property.
    /// </summary>
    [ProtoMember(1)]
    public string? Email { get; private set; }

    [ProtoMember(2)]
    public string? FirstName { get; private set; }

    [ProtoMember(3)]
    public string? LastName { get; private set; }

    [ProtoMember(4)]
    public string? PhoneNumber { get; private set; }

    public override CustomerSlimInfo CopyOf() => new CustomerSlimInfo(Email, FirstName, LastName, PhoneNumber);

    /// <summary>
    /// All four parts count, so two infos differ if any single string differs, even null against an
    /// empty string.
    /// </summary>
    protected override IEnumerable<object> GetEqualityComponents()
    {
        yield return Email;
        yield return FirstName;
        yield return LastName;
        yield return PhoneNumber;
    }
}
