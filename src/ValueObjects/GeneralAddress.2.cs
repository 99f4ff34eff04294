using System.Collections.Generic;
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects
{
    [ProtoContract]
    public class GeneralAddress : ValueObject<GeneralAddress>
    {
        [JsonConstructor]
        public GeneralAddress(string street, string street2, string zipCode, string city)
        {
            Street = street;
            Street2 = street2;
            ZipCode = zipCode;
            City = city;
        }

        /// <summary>
        /// Parameterless constructor for protobuf-net, which fills the properties through their
        /// private setters after construction.
        /// </summary>
        private GeneralAddress()
        {
        }

        /// <summary>
        /// Every read returns a new instance whose parts are all empty strings; it compares equal
        /// to any other address with the same empty parts.
        /// </summary>
        public static GeneralAddress Unknown
        {
            get { return new GeneralAddress(string.Empty, string.Empty, string.Empty, string.Empty); }
        }

        [ProtoMember(1)]
        public string Street { get; private set; }

        [ProtoMember(2)]
        public string Street2 { get; private set; }

        [ProtoMember(3)]
        public string ZipCode { get; private set; }

        [ProtoMember(4)]
        public string City { get; private set; }

        public override GeneralAddress CopyOf()
        {
            return new GeneralAddress(Street, Street2, ZipCode, City);
        }

        /// <summary>
        /// Equality uses these four parts in this order, so a new property must be added here too.
        /// </summary>
        protected override IEnumerable<object> GetEqualityComponents()
        {
            yield return Street;
            yield return Street2;
            yield return ZipCode;
            yield return City;
        }
    }

}
