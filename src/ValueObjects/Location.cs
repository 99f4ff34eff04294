/*
 * Holds a latitude and longitude pair as a value object that is compared by both coordinates. The
 * public constructor passes each coordinate through its own range check. Besides the real ranges,
 * that check also lets through two sentinel pairs, Unknown and Anonymous. Their values lie outside
 * those ranges, so they cannot be mistaken for a real position.
 */
using Newtonsoft.Json;
using ProtoBuf;
using System.Collections.Generic;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects
{
    /// <summary>
    /// Represents a location
    /// </summary>
    [ProtoContract]
    public class Location : ValueObject<Location>
    {
        public static readonly decimal MaxPositiveLatitude = 90m;
        public static readonly decimal MaxPositiveLongitude = 180m;
        public static readonly decimal MaxNegativeLatitude = -90m;
        public static readonly decimal MaxNegativeLongitude = -180m;
        /// <summary>
        /// The sentinels sit just past the valid bounds: 100 and 101 exceed the 90 latitude limit,
        /// and 200 and 201 exceed the 180 longitude limit.
        /// </summary>
        public static readonly decimal UnknownLatitude = 100m;
        public static readonly decimal UnknownLongitude = 200m;
        public static readonly decimal AnonymousLatitude = 101m;
        public static readonly decimal AnonymousLongitude = 201m;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="latitude"></param>
        /// <param name="longitude"></param>
        [JsonConstructor]
        public Location(decimal latitude, decimal longitude)
        {
            Latitude = ValidateLatitude(latitude);
            Longitude = ValidateLongitude(longitude);
        }

        /// <summary>
        /// Values set through this constructor skip ValidateLatitude and ValidateLongitude, so they
        /// are not range checked.
        /// </summary>
        private Location()
        {
            // Required for proto
        }

        public static Location Unknown => new Location(Location.UnknownLatitude, Location.UnknownLongitude);

        public static Location Anonymous => new Location(Location.AnonymousLatitude, Location.AnonymousLongitude);

        /// <summary>
        /// Report a latitude
        /// </summary>
        [ProtoMember(1)]
        public decimal Latitude { get; private set; }

        /// <summary>
        /// Report a longitude
        /// </summary>
        [ProtoMember(2)]
        public decimal Longitude { get; private set; }

        public override Location CopyOf() => new Location(Latitude, Longitude);

        protected override IEnumerable<object> GetEqualityComponents()
        {
            yield return Latitude;
            yield return Longitude;
        }

        /// <summary>
        /// Validates the longitude value and will throw an exception if not valid.
        /// </summary>
        /// <param name="lon"></param>
        private decimal ValidateLongitude(decimal lon)
        {
            // Each axis is checked on its own, so a sentinel on one axis can pair with any valid
            // value on the other. The bounds are inclusive: -180 and 180 pass, while 180.5 throws.
            if ((lon == Location.UnknownLongitude) || (lon == Location.AnonymousLongitude) || ((lon >= MaxNegativeLongitude) && (lon <= MaxPositiveLongitude)))
                return lon;
            throw new System.ArgumentException($"A location longitude value is not valid. The value needs to be in range between {Location.MaxNegativeLongitude} and {Location.MaxPositiveLongitude}.");
        }

        /// <summary>
        /// Validates the latitude value and will throw an exception if not valid
        /// </summary>
        private decimal ValidateLatitude(decimal lat)
        {
            // The same rule applies to latitude: 90 passes and 90.01 throws. Exactly 100 or 101
            // pass as sentinels, but 99 throws.
            if ((lat == Location.UnknownLatitude) || (lat == Location.AnonymousLatitude) || ((lat >= MaxNegativeLatitude) && (lat <= MaxPositiveLatitude)))
                return lat;
            throw new System.ArgumentException($"A location latitude value is not valid. The value needs to be in range between {MaxNegativeLatitude} and {MaxPositiveLatitude}.");
        }
    }
}
