using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Newtonsoft.Json;
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects
{
    /// <summary>
    /// Represents Polygon type of geojson.org defined
    /// </summary>
    /// <remarks>
    /// see https://datatracker.ietf.org/doc/html/rfc7946#appendix-A for specific information of the content
    /// </remarks>
    [ProtoContract]
    public class GPolygon : Dto<GPolygon>
    {
        /// <summary>
        /// This is the GeoJSON type name that the one-argument constructor assigns.
        /// </summary>
        public static readonly string Polygon = "Polygon";

        /// <summary>
        /// The type string is taken from the JSON as it is and is not checked against Polygon.
        /// </summary>
        [JsonConstructor]
        [System.Text.Json.Serialization.JsonConstructor]
        public GPolygon(IReadOnlyList<IReadOnlyList<IReadOnlyList<decimal>>> coordinates, string type)
        {
            Coordinates = coordinates;
            Type = type;
        }

        /// <summary>
        /// The three nesting levels are rings, then positions, then coordinate numbers.
        /// </summary>
        public GPolygon(IReadOnlyList<IReadOnlyList<IReadOnlyList<decimal>>> coordinates)
        {
            Coordinates = coordinates;
            Type = GPolygon.Polygon;
        }

        /// <summary>
        /// Default constructor is hidden as it is not to be used when publicly creating a new instance of Geofence.
        /// </summary>
        private GPolygon()
        {
        }

        /// <summary>
        /// Reports a set of locations expressed in coordinates.<br/>
        /// The exact real meaning of those levels can be seen from https://geojson.org/
        /// </summary>
        [ProtoMember(1)]
        public IReadOnlyList<IReadOnlyList<IReadOnlyList<decimal>>> Coordinates { get; private set; }

        /// <summary>
        /// Reports the type of the geojson object in the context. 
        /// </summary>
        [ProtoMember(2)]
        public string Type { get; private set; }

        /// <summary>
        /// Creates a copy of the geofence instance
        /// </summary>
        /// <returns></returns>
        public override GPolygon CopyOf() => new GPolygon(Coordinates, Type);

        /// <summary>
        /// Only the flattened coordinate numbers take part in equality and Type is ignored.
        /// Different ring splits with the same numbers in the same order compare equal. A null
        /// Coordinates throws here.
        /// </summary>
        protected override IEnumerable<object> GetEqualityComponents()
        {
            for (int x = 0; x < Coordinates.Count; x++)
            {
                for (int y = 0; y < Coordinates[x].Count; y++)
                {
                    for (int z = 0; z < Coordinates[x][y].Count; z++)
                    {
                        yield return Coordinates[x][y][z];
                    }
                }
            }
        }
    }
}
