/*
 * A protobuf and JSON contract that pairs an address id and type with a general address value,
 * used for Company's invoice address and address list.
 */
using ProtoBuf;
using Newtonsoft.Json;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Companies
{
    [ProtoContract]
    public class CompanyAddress
    {
        /// <summary>
        /// Json.NET uses this overload and binds parameters to properties by name, so renaming one
        /// breaks that binding.
        /// </summary>
        [JsonConstructor]
        public CompanyAddress(Guid id, AddressTypes addressType, GeneralAddress address)
        {
            Id = id;
            AddressType = addressType;
            Address = address;
        }
        
        public CompanyAddress()
        {
        }
        
        [ProtoMember(1)] public Guid Id { get; set; }
        [ProtoMember(2)] public AddressTypes AddressType { get; set; }
        [ProtoMember(3)] public GeneralAddress Address { get; set; }
    }
}
