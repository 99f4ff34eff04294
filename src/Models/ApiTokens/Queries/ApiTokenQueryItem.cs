/*
 * Slim cached form of an API token, tagged by its DatabaseModelProperties attribute for Redis with
 * a collection name, a time to live and a version. GetDtoVersion and GetCacheTtl derive their
 * values from the type through extension methods. CreateDto converts back to the full ApiTokenDto,
 * passing every field through. Unlike ApiTokenDto, equality here covers all nine fields.
 */
using Weltetor.Wildcat.Domain.Abstractions.Constants;
using Weltetor.Wildcat.Domain.Abstractions.Databases;
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Extensions;
using Weltetor.Wildcat.Domain.Abstractions.Models.ApiTokens.Dtos;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.ApiTokens.Queries;

[ProtoContract]
[DatabaseModelProperties(DatabaseType.Redis, CollectionName = DatabaseCollection.ApiToken, TimeToLiveSeconds = DatabaseCollection.TimeToLiveApiToken, Version = "1.0")]
public class ApiTokenQueryItem : Dto<ApiTokenQueryItem>, IDtoable<ApiTokenDto>, ICacheableDto
{
    /// <summary>
    /// GetDtoVersion does not read this field; it derives the version from the type instead.
    /// </summary>
    public static Version Version = new Version(1, 0);

    [Newtonsoft.Json.JsonConstructor]
    public ApiTokenQueryItem(Guid id, Guid tenantId, Guid? outletId, DateTime created, DateTime modified, DateTime? disabled, string name, Guid accessToken, bool isDisabled)
    {
        Id = id;
        TenantId = tenantId;
        OutletId = outletId;
        Created = created;
        Modified = modified;
        Disabled = disabled;
        Name = name;
        AccessToken = accessToken;
        IsDisabled = isDisabled;
    }

    /// <summary>
    /// For serializers; leaves all fields at their defaults.
    /// </summary>
    private ApiTokenQueryItem() { }

    /// <summary>
    /// Field numbers match ApiTokenDto one to one, so both carry the same nine values under the
    /// same numbers.
    /// </summary>
    [ProtoMember(1)]
    public Guid Id { get; private set; }

    [ProtoMember(2)]
    public Guid TenantId { get; private set; }

    [ProtoMember(3)]
    public Guid? OutletId { get; private set; }

    [ProtoMember(4)]
    public DateTime Created { get; private set; }

    [ProtoMember(5)]
    public DateTime Modified { get; private set; }

    [ProtoMember(6)]
    public DateTime? Disabled { get; private set; }

    [ProtoMember(7)]
    public string Name { get; private set; } = null!;

    [ProtoMember(8)]
    public Guid AccessToken { get; private set; }

    [ProtoMember(9)]
    public bool IsDisabled { get; private set; }

    /// <summary>
    /// Every field, including Disabled, is passed through, so no state is lost in the conversion.
    /// </summary>
    public ApiTokenDto CreateDto()
    {
        return new ApiTokenDto(
            Id,
            TenantId,
            OutletId,
            Created,
            Modified,
            Disabled,
            Name,
            AccessToken,
            IsDisabled);
    }

    public Version GetDtoVersion()
    {
        return GetType().GetHighestDatabaseVersion();
    }

    /// <summary>
    /// Reads the lifetime from the type, so it follows the TimeToLiveSeconds given in the attribute
    /// above.
    /// </summary>
    public TimeSpan GetCacheTtl()
    {
        return GetType().GetTimeToLive();
    }

    public override ApiTokenQueryItem CopyOf()
        => new ApiTokenQueryItem(Id, TenantId, OutletId, Created, Modified, Disabled, Name, AccessToken, IsDisabled);

    /// <summary>
    /// All nine fields take part, so any difference, including Modified or the disable timestamp,
    /// makes two items unequal.
    /// </summary>
    protected override IEnumerable<object> GetEqualityComponents()
    {
        yield return Id;
        yield return TenantId;
        yield return OutletId!;
        yield return Created;
        yield return Modified;
        yield return Disabled!;
        yield return Name;
        yield return AccessToken;
        yield return IsDisabled;
    }
}
