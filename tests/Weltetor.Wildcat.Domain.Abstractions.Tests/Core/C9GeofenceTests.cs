/*
 * Checks how Geofence reads and writes GeoJSON and the range checks on Location. GeoJSON positions
 * are read longitude first, blank input gives the Undefined fence, and a ring with too few points
 * is refused.
 */
using Weltetor.Wildcat.Domain.Abstractions.Exceptions;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

namespace Weltetor.Wildcat.Domain.Abstractions.Tests.Core;

public class C9GeofenceTests
{
    /// <summary>
    /// A closed ring of four positions whose last repeats the first; each pair is [longitude,
    /// latitude].
    /// </summary>
    private const string Triangle = "{\"type\":\"Polygon\",\"coordinates\":[[[18.0,59.3],[18.1,59.3],[18.1,59.4],[18.0,59.3]]]}";

    [Fact]
    public void GeoJson_positions_read_as_longitude_latitude_and_round_trip()
    {
        var fence = Geofence.CreateFromGeoJson(Triangle);

        Assert.False(fence.IsUndefined());
        // Each position is swapped into Location(latitude, longitude), and writing then re-reading
        // the GeoJSON gives an equal fence.
        Assert.Equal(
            new[] { new Location(59.3m, 18.0m), new Location(59.3m, 18.1m), new Location(59.4m, 18.1m), new Location(59.3m, 18.0m) },
            fence.Locations);
        Assert.Equal(fence, Geofence.CreateFromGeoJson(fence.ToGeoJson()));
    }

    [Fact]
    public void Blank_json_is_undefined_and_too_few_points_throw()
    {
        foreach (var json in new[] { null, "", "  " })
        {
            Assert.True(Geofence.CreateFromGeoJson(json).IsUndefined());
        }

        // The Undefined fence writes no GeoJSON, and copying it keeps it undefined.
        Assert.Null(Geofence.Undefined.ToGeoJson());
        Assert.True(Geofence.Undefined.CopyOf().IsUndefined());
        // Two positions cannot form a polygon, so parsing throws BadRequestException, while the
        // constructor refuses a null location list with ArgumentException.
        Assert.Throws<BadRequestException>(() =>
            Geofence.CreateFromGeoJson("{\"type\":\"Polygon\",\"coordinates\":[[[18.0,59.3],[18.1,59.3]]]}"));
        Assert.Throws<ArgumentException>(() => new Geofence(null));
    }

    /// <summary>
    /// Besides the real ranges of plus or minus 90 latitude and 180 longitude, latitudes 100 and
    /// 101 and longitudes 200 and 201 are accepted, and latitude 100 passes even with an ordinary
    /// longitude; 200.5 and values just past a real bound are refused.
    /// </summary>
    [Theory]
    [InlineData(90, 180, true)]
    [InlineData(-90, -180, true)]
    [InlineData(100, 200, true)]
    [InlineData(101, 201, true)]
    [InlineData(100, 10, true)]
    [InlineData(90.1, 0, false)]
    [InlineData(-90.1, 0, false)]
    [InlineData(0, 180.1, false)]
    [InlineData(0, -180.1, false)]
    [InlineData(0, 200.5, false)]
    public void Location_accepts_real_ranges_and_the_two_sentinels(double latitude, double longitude, bool valid)
    {
        var error = Record.Exception(() => new Location((decimal)latitude, (decimal)longitude));

        if (valid) Assert.Null(error);
        else Assert.IsType<ArgumentException>(error);
    }
}
