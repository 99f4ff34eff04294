using Weltetor.Wildcat.Domain.Abstractions.Exceptions;
using Weltetor.Wildcat.Domain.Abstractions.Extensions;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects
{
    /// <summary>
    /// Geofence represents a set of locations that define a polygon on the Earth's surface.
    /// Thus, a geofence is a virtual perimeter that enables software to trigger a response for automation when a mobile device enters or exits a particular area, referred to as a geofence.
    /// </summary>
    /// <remarks>Geo location is represented by GeoJson</remarks>
    [ProtoContract]
    public class Geofence : ValueObject<Geofence>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="locations">Defines the area (3) </param>
        public Geofence(IEnumerable<Location> locations)
        {
            // Null is rejected before Count() is called, because Count() would throw on a null
            // sequence.
            if (locations == null) throw new ArgumentException(nameof(locations));
            // The sequence is enumerated here and again by ToList, so a lazy source is evaluated
            // twice.
            if (locations.Count() < 3) throw new BadRequestException("An invalid area was provided"); // 3 = a triangle, which is the shortest polygon possible
            // The locations are materialised into a list, so later changes to the caller's
            // sequence do not affect this geofence.
            Locations = locations.ToList();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="locations"></param>
        [JsonConstructor]
        [System.Text.Json.Serialization.JsonConstructor]
        private Geofence(List<Location> locations) => Locations = locations ?? new List<Location>();

        /// <summary>
        /// Default constructor is hidden as it is not to be used when publicly creating a new instance of Geofence.
        /// </summary>
        private Geofence() => Locations = new List<Location>();

        /// <summary>
        /// Defines geofence to be in undefined.
        /// </summary>
        public static Geofence Undefined => new Geofence();

        /// <summary>
        /// Reports collection of locations between which the geofence is placed. <br />
        /// Note! Did not succeed define the collection as IReadOnlyList. I allow this for the moment, but the list is drinking problems in serialization.
        /// </summary>
        [ProtoMember(1)]
        public IReadOnlyCollection<Location> Locations { get; private set; }

        /// <summary>
        /// Creates a new instance of Geofence that is based on GeoJson.org type of JSON string representation
        /// </summary>
        /// <param name="geoJson"></param>
        /// <returns></returns>
        public static Geofence CreateFromGeoJson(string geoJson)
        {
            // An empty or blank string returns Undefined instead of throwing.
            if (geoJson.IsNullEmptyOrWhiteSpace())
                return Undefined;
            var settings = new JsonSerializerSettings
            {
                ContractResolver = new CamelCasePropertyNamesContractResolver()
            };
            // Camel-case settings are used so the lower-case "coordinates" and "type" keys map to
            // the properties.
            var poly = JsonConvert.DeserializeObject<GPolygon>(geoJson, settings);
            // GeoJSON positions are [longitude, latitude], so Last() becomes latitude and First()
            // becomes longitude. For example [24.9, 60.1] becomes latitude 60.1, longitude 24.9.
            // All rings are flattened into one list. Fewer than three positions throw from the
            // public constructor.
            return new Geofence(poly.Coordinates.SelectMany(i => i.Select(l => new Location(l.Last(), l.First()))));
        }

        /// <summary>
        /// A geofence without locations is treated as undefined. Only Undefined and deserialized
        /// empty lists produce that state.
        /// </summary>
        public bool IsUndefined() => !Locations.Any();

        /// <summary>
        /// Creates a GeoJson.org type of JSON string
        /// </summary>
        /// <returns></returns>
        public string ToGeoJson()
        {
            // An undefined geofence returns null, not an empty polygon string.
            if (IsUndefined())
                return null;
            // All locations are written as a single ring in [longitude, latitude] order, which
            // mirrors the reading in CreateFromGeoJson.
            var polygon = new GPolygon(new[] { Locations.Select(i => new[] { i.Longitude, i.Latitude }).ToArray() });
            var settings = new JsonSerializerSettings
            {
                ContractResolver = new CamelCasePropertyNamesContractResolver()
            };
            return JsonConvert.SerializeObject(polygon, settings);
        }

        /// <summary>
        /// Creates a copy of the geofence instance
        /// </summary>
        /// <returns></returns>
        public override Geofence CopyOf()
        {
            // An empty geofence copies to Undefined, because the public constructor would reject
            // fewer than three locations.
            if (Locations.Any())
            {
                var locations = new List<Location>();
                foreach (var l in Locations)
                {
                    locations.Add(l.CopyOf());
                }
                return new Geofence(locations);
            }
            return Undefined;
        }

        protected override IEnumerable<object> GetEqualityComponents()
        {
            // Locations are compared in order, so the same points listed in another order or from
            // another start point are not equal.
            foreach (var location in Locations)
            {
                yield return location;
            }
        }
    }
}
