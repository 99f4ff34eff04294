/*
 * Checks ApiToken's domain events and its mappings to and from its DTOs.
 */
using Weltetor.Wildcat.Domain.Abstractions.Events.DomainEvents.ApiTokens;
using Weltetor.Wildcat.Domain.Abstractions.Models.ApiTokens;
using Weltetor.Wildcat.Domain.Abstractions.Models.ApiTokens.Dtos;

namespace Weltetor.Wildcat.Domain.Abstractions.Tests.Models;

public class M2ApiTokenTests
{
    [Fact]
    public void ApiToken_raises_one_event_per_change_and_maps_to_its_dtos()
    {
        // A new token gets a non-empty access token and exactly one created event.
        var token = new ApiToken(Guid.NewGuid(), Guid.NewGuid(), null, "POS");
        Assert.NotEqual(Guid.Empty, token.AccessToken);
        var created = Assert.IsType<ApiTokenCreatedDomainEvent>(Assert.Single(token.DomainEvents));
        Assert.Equal("POS", created.ApiToken.Name);

        token.DomainEvents.Clear();
        // Two changes in a row still leave one updated event, holding the state before the first
        // change and the state after the last.
        token.Disable();
        token.SetName("Kiosk");
        var updated = Assert.IsType<ApiTokenUpdatedDomainEvent>(Assert.Single(token.DomainEvents));
        Assert.Equal("POS", updated.ApiToken.Name);
        Assert.False(updated.ApiToken.IsDisabled);
        Assert.Equal("Kiosk", updated.UpdatedApiToken.Name);
        Assert.True(updated.UpdatedApiToken.IsDisabled);

        var dto = token.CreateDto();
        Assert.Equal(dto, token.CreateSlimDto().CreateDto());
        // The message-queue DTO carries the disabled flag but no Disabled time, yet maps back to a
        // DTO equal to the original.
        var fromQueue = new ApiTokenDto(dto.CreateMessageQueueDto());
        Assert.Equal(dto, fromQueue);
        Assert.True(fromQueue.IsDisabled);
        Assert.Null(fromQueue.Disabled);

        // A JSON round trip keeps the created and disabled dates and the flag.
        var fromJson = Newtonsoft.Json.JsonConvert.DeserializeObject<ApiTokenDto>(Newtonsoft.Json.JsonConvert.SerializeObject(dto));
        Assert.Equal(dto, fromJson);
        Assert.Equal((dto.Created, dto.Disabled, dto.IsDisabled), (fromJson.Created, fromJson.Disabled, fromJson.IsDisabled));
    }
}
