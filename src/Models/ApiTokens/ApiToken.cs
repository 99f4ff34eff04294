/*
 * Aggregate root for a tenant's API token that records its own changes as domain events. Every
 * mutator except SetOutletId first looks for a pending created or updated event. It adds an
 * updated event, seeded with the current state, only when neither exists. It then applies the
 * change and refreshes whichever event it found or added with a new snapshot. As a result,
 * repeated edits before a save reuse the same pending event rather than adding another.
 */
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Events.DomainEvents.ApiTokens;
using Weltetor.Wildcat.Domain.Abstractions.Extensions;
using Weltetor.Wildcat.Domain.Abstractions.Models.ApiTokens.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Models.ApiTokens.Queries;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.ApiTokens;

public class ApiToken : TenantAggregateRoot, IDisableable, IUpdateable, IDtoable<ApiTokenDto>, ISlimDtoable<ApiTokenQueryItem>
{
    /// <summary>
    /// Generates a fresh random AccessToken; Created and Modified are left to the base class.
    /// </summary>
    public ApiToken(Guid id, Guid tenantId, Guid? outletId, string name) : base(id, tenantId)
    {
        OutletId = outletId;
        Name = name ?? throw new ArgumentNullException(nameof(name));
        AccessToken = Guid.NewGuid();
        // The snapshot is taken after every field is set, so the created event already carries the
        // generated token.
        AddDomainEvent(new ApiTokenCreatedDomainEvent(CreateDto()));
    }

    public ApiToken(ApiTokenDto apiTokenDto) : base(apiTokenDto.Id, apiTokenDto.TenantId)
    {
        // Update finds no pending event and adds an updated event; the Clear call below discards
        // it so that only a created event remains.
        Update(apiTokenDto);
        DomainEvents.Clear();
        AddDomainEvent(new ApiTokenCreatedDomainEvent(CreateDto()));
    }

    #region Mapper
    /// <summary>
    /// Used by the mapper; leaves fields at their defaults and raises no event.
    /// </summary>
    private ApiToken() { }
    #endregion Mapper

    public Guid? OutletId { get; private set; }
    public string Name { get; private set; } = null!;
    public Guid AccessToken { get; private set; }
    public DateTime? Disabled { get; private set; }
    /// <summary>
    /// Derived from Disabled: a token is disabled exactly when it has a disable timestamp.
    /// </summary>
    public bool IsDisabled => Disabled is not null;

    public void Enable()
    {
        // If a created event is pending, it absorbs this change, so a token created and then
        // enabled before saving yields only a created event.
        var apiTokenCreatedDomainEvent = GetDomainEvent<ApiTokenCreatedDomainEvent>();
        var apiTokenUpdatedDomainEvent = GetDomainEvent<ApiTokenUpdatedDomainEvent>();

        if (apiTokenUpdatedDomainEvent is null && apiTokenCreatedDomainEvent is null)
        {
            // Seeded with the state before the change; SetDto below then stores the state after it
            // in UpdatedApiToken.
            apiTokenUpdatedDomainEvent = new ApiTokenUpdatedDomainEvent(CreateDto());
            AddDomainEvent(apiTokenUpdatedDomainEvent);
        }

        Disabled = null;

        // Runs after the change: for an updated event this fills UpdatedApiToken, and for a
        // created event it replaces the snapshot.
        apiTokenUpdatedDomainEvent?.SetDto(CreateDto());
        apiTokenCreatedDomainEvent?.SetDto(CreateDto());
    }

    public void Disable()
    {
        var apiTokenCreatedDomainEvent = GetDomainEvent<ApiTokenCreatedDomainEvent>();
        var apiTokenUpdatedDomainEvent = GetDomainEvent<ApiTokenUpdatedDomainEvent>();

        if (apiTokenUpdatedDomainEvent is null && apiTokenCreatedDomainEvent is null)
        {
            apiTokenUpdatedDomainEvent = new ApiTokenUpdatedDomainEvent(CreateDto());
            AddDomainEvent(apiTokenUpdatedDomainEvent);
        }

        // A UTC timestamp; calling Disable again overwrites it with the newer time.
        Disabled = DateTime.UtcNow;

        apiTokenUpdatedDomainEvent?.SetDto(CreateDto());
        apiTokenCreatedDomainEvent?.SetDto(CreateDto());
    }

    public ApiToken SetName(string name)
    {
        var apiTokenCreatedDomainEvent = GetDomainEvent<ApiTokenCreatedDomainEvent>();
        var apiTokenUpdatedDomainEvent = GetDomainEvent<ApiTokenUpdatedDomainEvent>();

        if (apiTokenUpdatedDomainEvent is null && apiTokenCreatedDomainEvent is null)
        {
            apiTokenUpdatedDomainEvent = new ApiTokenUpdatedDomainEvent(CreateDto());
            AddDomainEvent(apiTokenUpdatedDomainEvent);
        }

        // Null is rejected with ArgumentNullException; an empty string is accepted.
        Name = name ?? throw new ArgumentNullException(nameof(name));

        apiTokenUpdatedDomainEvent?.SetDto(CreateDto());
        apiTokenCreatedDomainEvent?.SetDto(CreateDto());

        // Returns this so calls can be chained, for example token.SetName(n).SetOutletId(o).
        return this;
    }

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

    /// <summary>
    /// Unlike the other mutators, this touches no pending domain event, so events keep the previous
    /// outlet until another mutator refreshes them.
    /// </summary>
    public ApiToken SetOutletId(Guid? outletId)
    {
        OutletId = outletId;

        return this;
    }

    public void Update(IEntityDto dto)
    {
        var apiTokenCreatedDomainEvent = GetDomainEvent<ApiTokenCreatedDomainEvent>();
        var apiTokenUpdatedDomainEvent = GetDomainEvent<ApiTokenUpdatedDomainEvent>();

        if (apiTokenUpdatedDomainEvent is null && apiTokenCreatedDomainEvent is null)
        {
            apiTokenUpdatedDomainEvent = new ApiTokenUpdatedDomainEvent(CreateDto());
            AddDomainEvent(apiTokenUpdatedDomainEvent);
        }

        // Precondition: dto must be an ApiTokenDto; any other IEntityDto yields null and the next
        // line throws NullReferenceException.
        var apiTokenDto = (dto as ApiTokenDto)!;
        OutletId = apiTokenDto.OutletId;
        Name = apiTokenDto.Name;
        // Copies the DTO's access token, so no new token is generated; Id, TenantId, Created and
        // Modified are not copied here.
        AccessToken = apiTokenDto.AccessToken;

        var mapperHelper = new MapperHelper();
        // Disabled state is taken from the DTO's Disabled timestamp through MapperHelper; the
        // DTO's IsDisabled flag is not read.
        mapperHelper.UpdateDisabled(this, apiTokenDto.Disabled);

        apiTokenUpdatedDomainEvent?.SetDto(CreateDto());
        apiTokenCreatedDomainEvent?.SetDto(CreateDto());
    }
    /// <summary>
    /// Builds the query item from the same nine values, in the same order, as CreateDto.
    /// </summary>
    public ApiTokenQueryItem CreateSlimDto()
    {
        return new ApiTokenQueryItem(Id, TenantId, OutletId, Created, Modified, Disabled, Name, AccessToken, IsDisabled);
    }
}
