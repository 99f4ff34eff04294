/*
 * Checks metadata read from DatabaseModelProperties attributes on DTO types: cache TTL, version
 * and collection name per database type. It also covers the defaults when no attribute applies,
 * flag-combined database types, rejected constructor arguments, and type-shape helpers for
 * nullability, element type, enumerability, type GUIDs and public instance properties. The nested
 * classes exist only to carry different attribute setups.
 */
using Weltetor.Wildcat.Domain.Abstractions.Databases;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Extensions;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

namespace Weltetor.Wildcat.Domain.Abstractions.Tests.Core;

public class C16TypeMetadataTests
{
    /// <summary>
    /// One attribute per database, so each lookup by database type reads different values. The
    /// MongoDB attribute names no collection.
    /// </summary>
    [DatabaseModelProperties(DatabaseType.Redis, CollectionName = "carts", Version = "1.2", TimeToLiveSeconds = 90)]
    [DatabaseModelProperties(DatabaseType.MongoDB, Version = "2.1")]
    private class CartDto : ICacheableDto { }

    private class PlainDto : ICacheableDto { }

    /// <summary>
    /// A single attribute covers both databases through combined flags. The negative TTL tests
    /// clamping.
    /// </summary>
    [DatabaseModelProperties(DatabaseType.Redis | DatabaseType.MongoDB, TimeToLiveSeconds = -5)]
    private class SharedDto { }

    [Fact]
    public void Dto_reads_cache_ttl_version_and_collection_from_its_attributes()
    {
        ICacheableDto cart = new CartDto();

        Assert.Equal(TimeSpan.FromSeconds(90), cart.GetCacheTtl());
        Assert.Equal(new Version(1, 2), cart.GetDtoVersion(DatabaseType.Redis));
        Assert.Equal(new Version(2, 1), cart.GetDtoVersion(DatabaseType.MongoDB));
        // With no argument, GetDtoVersion returns 2.1, the MongoDB attribute's version, not
        // Redis's 1.2.
        Assert.Equal(new Version(2, 1), cart.GetDtoVersion());
        Assert.Equal("carts", typeof(CartDto).GetDatabaseCollectionName(DatabaseType.Redis));
        // With no CollectionName set, the type name is used instead.
        Assert.Equal("CartDto", typeof(CartDto).GetDatabaseCollectionName(DatabaseType.MongoDB));
        Assert.Equal(new Version(1, 2), typeof(CartDto).GetDatabaseVersion(DatabaseType.Redis));
    }

    [Fact]
    public void Missing_attributes_fall_back_to_defaults()
    {
        ICacheableDto plain = new PlainDto();

        // Without any attribute: zero TTL, version 1.0, the type name as collection name, and a
        // null attribute lookup.
        Assert.Equal(TimeSpan.Zero, plain.GetCacheTtl());
        Assert.Equal(new Version(1, 0), plain.GetDtoVersion(DatabaseType.Redis));
        Assert.Equal(new Version(1, 0), plain.GetDtoVersion());
        Assert.Equal(TimeSpan.Zero, typeof(PlainDto).GetTimeToLive());
        Assert.Equal("PlainDto", typeof(PlainDto).GetDatabaseCollectionName(DatabaseType.Redis));
        Assert.Null(typeof(PlainDto).GetDatabaseAttributeByType(DatabaseType.MongoDB));
    }

    [Fact]
    public void Attribute_flags_clamp_and_guards()
    {
        var redis = typeof(SharedDto).GetDatabaseAttributeByType(DatabaseType.Redis);

        Assert.NotNull(redis);
        // Both lookups give attributes with the same combined Type value.
        Assert.Equal(redis.Type, typeof(SharedDto).GetDatabaseAttributeByType(DatabaseType.MongoDB)?.Type);
        // The -5 TTL is clamped to 0, and an unset Version reads as "1.0".
        Assert.Equal(0, redis.TimeToLiveSeconds);
        Assert.Equal(TimeSpan.Zero, typeof(SharedDto).GetTimeToLive());
        Assert.Equal("1.0", redis.Version);
        // DatabaseType.None is refused with ApplicationException. A one-part version string is
        // refused with ArgumentException or a subclass.
        Assert.Throws<ApplicationException>(() => new DatabaseModelPropertiesAttribute(DatabaseType.None));
        Assert.ThrowsAny<ArgumentException>(() => new DatabaseModelPropertiesAttribute(DatabaseType.Redis) { Version = "2" });
    }

    /// <summary>
    /// string and byte[] count as nullable but not enumerable, although both implement IEnumerable.
    /// For Nullable&lt;int&gt; the real type is int. For a list it is the element type, and for a
    /// dictionary it is the first generic argument.
    /// </summary>
    [Theory]
    [InlineData(typeof(int), false, typeof(int), false)]
    [InlineData(typeof(int?), true, typeof(int), false)]
    [InlineData(typeof(string), true, typeof(string), false)]
    [InlineData(typeof(byte[]), true, typeof(byte[]), false)]
    [InlineData(typeof(int[]), true, typeof(int[]), true)]
    [InlineData(typeof(List<Money>), true, typeof(Money), true)]
    [InlineData(typeof(Dictionary<string, int>), true, typeof(string), true)]
    public void Type_shape_helpers(Type type, bool nullable, Type realType, bool enumerable)
    {
        Assert.Equal(nullable, type.IsNullable());
        Assert.Equal(realType, type.GetRealType());
        Assert.Equal(enumerable, type.IsEnumerable());
    }

    [Fact]
    public void Type_guid_and_public_properties()
    {
        // A non-generic type yields its own Type.GUID. Closed generics give GUIDs that are stable
        // across calls but differ by type argument.
        Assert.Equal(typeof(int).GUID, typeof(int).GetTypeGuid());
        Assert.Equal(typeof(List<int>).GetTypeGuid(), typeof(List<int>).GetTypeGuid());
        Assert.NotEqual(typeof(List<int>).GetTypeGuid(), typeof(List<string>).GetTypeGuid());
        // Names are sorted before comparing, so only the set of three properties matters, not
        // reflection order.
        Assert.Equal(new[] { "Amount", "CurrencyCode", "IsZeroAmount" },
            typeof(Money).GetPublicNonStaticProperties().Select(p => p.Name).OrderBy(n => n));
    }
}
