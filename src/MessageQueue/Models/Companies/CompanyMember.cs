/*
 * A protobuf and JSON contract for a person in a company. It holds a full name and a structured
 * name, email, phone, department, optional identity-user and customer ids, and a deletion flag.
 */
using ProtoBuf;
using Newtonsoft.Json;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Companies
{
    [ProtoContract]
    public class CompanyMember
    {
        /// <summary>
        /// Json.NET uses this constructor and binds each parameter to the property with the same
        /// name.
        /// </summary>
        [JsonConstructor]
        public CompanyMember(Guid id, string fullName, PersonalName name, string email, string phoneNumber, string department, Guid? identityUserId, Guid? customerId, bool isDeleted)
        {
            Id = id;
            // FullName and the structured Name are stored separately, and nothing here keeps them
            // consistent.
            FullName = fullName;
            Name = name;
            Email = email;
            PhoneNumber = phoneNumber;
            Department = department;
            IdentityUserId = identityUserId;
            CustomerId = customerId;
            IsDeleted = isDeleted;
        }
        
        public CompanyMember()
        {
        }
        
        [ProtoMember(1)] public Guid Id { get; set; }
        [ProtoMember(2)] public string FullName { get; set; }
        [ProtoMember(3)] public PersonalName Name { get; set; }
        [ProtoMember(4)] public string Email { get; set; }
        [ProtoMember(5)] public string PhoneNumber { get; set; }
        [ProtoMember(6)] public string Department { get; set; }
        [ProtoMember(7)] public Guid? IdentityUserId { get; set; }
        [ProtoMember(8)] public Guid? CustomerId { get; set; }
        /// <summary>
        /// Deletion is a boolean flag here, whereas Company uses a nullable Deleted time.
        /// </summary>
        [ProtoMember(9)] public bool IsDeleted { get; set; }
    }
}
