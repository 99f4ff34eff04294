using System.Collections.Generic;
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects
{
    /// <summary>
    /// Represents a general address
    /// </summary>
    [ProtoContract]
    public class GeneralAddress : ValueObject<GeneralAddress>
    {
        /// <summary>
        /// No argument is validated, so null or empty parts are kept as given.
        /// </summary>
        [JsonConstructor]
        public GeneralAddress(string street, string street2, string zipCode, string city)
        {
            Street  = street;
            Street2 = street2;
            ZipCode = zipCode;
            City    = city;
        }

        /// <summary>
        /// This constructor is used for protobuf deserialization, which fills the private setters.
        /// </summary>
        private GeneralAddress()
        {
            // Required for proto
        }

        /// <summary>
        /// Each call returns a new instance with all four parts empty. Because equality is by
        /// content, these instances compare equal to each other.
        /// </summary>
        public static GeneralAddress Unknown => new GeneralAddress(string.Empty, string.Empty, string.Empty, string.Empty);

        /// <summary>
        /// Reports a street of the address
        /// </summary>
        [ProtoMember(1)]
        public string Street { get; private set; }

        /// <summary>
        /// Reports a second line of the street of the address if needed.
        /// </summary>
        [ProtoMember(2)]
        public string Street2 { get; private set; }

        /// <summary>
        /// Reports a zip code of the address
        /// </summary>
        [ProtoMember(3)]
        public string ZipCode { get; private set; }

        /// <summary>
        /// Reports a city of the address
        /// </summary>
        [ProtoMember(4)]
        public string City { get; private set; }

        public override GeneralAddress CopyOf() => new GeneralAddress(Street, Street2, ZipCode, City);

        /// <summary>
        /// All four parts take part in equality in a fixed order, so two addresses are equal only
        /// when every line matches.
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
