/*
 * Carries a customer as a protobuf message-queue payload together with two nested lists, postal
 * addresses and messaging-provider entries. Each list element is a separate message with its own
 * member numbers starting at 1. Value objects such as PersonalName, EmailAddress, LanguageCode and
 * GeneralAddress travel inside as nested members. The payload reports version 1.4, and its sixteen
 * top-level fields are numbered 1 to 16 with no gaps.
 */
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Users.Customers;

[ProtoContract]
public class Customer : IMessageQueueDto
{
    /// <summary>
    /// Takes every field by position. Callers must keep the Guid ids and the DateTime stamps in the
    /// right order, because the compiler cannot tell two swapped values of the same type apart.
    /// </summary>
    public Customer(Guid id, DateTime created, DateTime modified, Guid identityUserId, PersonalName name, EmailAddress email, string telephoneNumber, LanguageCode languageCode, DateTime dateOfBirth, GenderTypes gender, DateTime? deleted, DateTime? disabled, List<CustomerAddress> addresses, List<MessagingProvider> messagingProviders, bool companyCustomer, Guid? saleSourceId)
    {
        Id = id;
        Created = created;
        Modified = modified;
        IdentityUserId = identityUserId;
        Name = name;
        Email = email;
        TelephoneNumber = telephoneNumber;
        LanguageCode = languageCode;
        DateOfBirth = dateOfBirth;
        Gender = gender;
        Deleted = deleted;
        Disabled = disabled;
        Addresses = addresses;
        MessagingProviders = messagingProviders;
        CompanyCustomer = companyCustomer;
        SaleSourceId = saleSourceId;
    }

    public Customer()
    {
    }

    [ProtoMember(1)] public Guid Id { get; set; }
    [ProtoMember(2)] public DateTime Created { get; set; }
    [ProtoMember(3)] public DateTime Modified { get; set; }
    [ProtoMember(4)] public Guid IdentityUserId { get; set; }
    [ProtoMember(5)] public PersonalName Name { get; set; }
    [ProtoMember(6)] public EmailAddress Email { get; set; }
    [ProtoMember(7)] public string TelephoneNumber { get; set; }
    [ProtoMember(8)] public LanguageCode LanguageCode { get; set; }
    [ProtoMember(9)] public DateTime DateOfBirth { get; set; }
    [ProtoMember(10)] public GenderTypes Gender { get; set; }
    [ProtoMember(11)] public DateTime? Deleted { get; set; }
    [ProtoMember(12)] public DateTime? Disabled { get; set; }
    /// <summary>
    /// An empty Addresses or MessagingProviders list is not written. The parameterless constructor
    /// sets neither, so both can read back as null rather than empty.
    /// </summary>
    [ProtoMember(13)] public List<CustomerAddress> Addresses { get; set; }
    [ProtoMember(14)] public List<MessagingProvider> MessagingProviders { get; set; }
    [ProtoMember(15)] public bool CompanyCustomer { get; set; }
    /// <summary>
    /// A null SaleSourceId is left off the wire and reads back as null.
    /// </summary>
    [ProtoMember(16)] public Guid? SaleSourceId { get; set; }

    public Version GetDtoVersion()
    {
        return new Version(1, 4);
    }
}

/// <summary>
/// Address entry nested in Customer.Addresses. It carries ProtoMember numbers of its own.
/// </summary>
[ProtoContract]
public class CustomerAddress
{
    public CustomerAddress(Guid id, DateTime created, DateTime modified, AddressTypes addressType, string title, GeneralAddress address, string note)
    {
        Id = id;
        Created = created;
        Modified = modified;
        AddressType = addressType;
        Title = title;
        Address = address;
        Note = note;
    }

    /// <summary>
    /// protobuf-net calls this constructor to create each address while it reads the list.
    /// </summary>
    public CustomerAddress()
    {
    }

    [ProtoMember(1)] public Guid Id { get; set; }
    [ProtoMember(2)] public DateTime Created { get; set; }
    [ProtoMember(3)] public DateTime Modified { get; set; }
    [ProtoMember(4)] public AddressTypes AddressType { get; set; }
    [ProtoMember(5)] public string Title { get; set; }
    [ProtoMember(6)] public GeneralAddress Address { get; set; }
    [ProtoMember(7)] public string Note { get; set; }
}

/// <summary>
/// One entry of Customer.MessagingProviders, identified externally by ExternalIdentifier, with an
/// optional AppId. Type is an enum declared in the domain Models namespace, not in this one.
/// </summary>
[ProtoContract]
public class MessagingProvider
{
    public MessagingProvider(Guid id, DateTime created, DateTime modified, string externalIdentifier, string? appId, Weltetor.Wildcat.Domain.Abstractions.Models.Users.Customers.MessagingProviderTypes type)
    {
        Id = id;
        Created = created;
        Modified = modified;
        ExternalIdentifier = externalIdentifier;
        AppId = appId;
        Type = type;
    }

    public MessagingProvider()
    {
    }

    [ProtoMember(1)] public Guid Id { get; set; }
    [ProtoMember(2)] public DateTime Created { get; set; }
    [ProtoMember(3)] public DateTime Modified { get; set; }
    [ProtoMember(4)] public string ExternalIdentifier { get; set; }
    [ProtoMember(5)] public string? AppId { get; set; }
    /// <summary>
    /// Written by its numeric value, so reordering MessagingProviderTypes changes how stored
    /// payloads decode.
    /// </summary>
    [ProtoMember(6)] public Weltetor.Wildcat.Domain.Abstractions.Models.Users.Customers.MessagingProviderTypes Type { get; set; }
}
