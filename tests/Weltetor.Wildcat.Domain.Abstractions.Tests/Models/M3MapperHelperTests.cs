/*
 * Checks MapperHelper syncing an entity list from DTOs and setting an entity's disabled state.
 */
using Weltetor.Wildcat.Domain.Abstractions.Models;
using Weltetor.Wildcat.Domain.Abstractions.Models.ApiTokens;
using Weltetor.Wildcat.Domain.Abstractions.Models.ApiTokens.Dtos;

namespace Weltetor.Wildcat.Domain.Abstractions.Tests.Models;

public class M3MapperHelperTests
{
    private static readonly Guid Tenant = Guid.NewGuid();

    private static ApiTokenDto Dto(Guid id, string name) =>
        new(id, Tenant, null, DateTime.UtcNow, DateTime.UtcNow, null, name, Guid.NewGuid(), false);

    [Fact]
    public void MapperHelper_syncs_a_list_and_the_disabled_state()
    {
        var helper = new MapperHelper();
        var t1 = new ApiToken(Guid.NewGuid(), Tenant, null, "one");
        var t2 = new ApiToken(Guid.NewGuid(), Tenant, null, "two");
        var dto3 = Dto(Guid.NewGuid(), "three");
        var list = new List<ApiToken> { t1, t2 };

        // Entities matched by id are updated in place, entities without a DTO are removed, and
        // unmatched DTOs are built by the factory and appended, leaving t2 first and the new token
        // second.
        helper.UpdateList(list, [Dto(t2.Id, "two-new"), dto3], d => new ApiToken((ApiTokenDto)d));
        Assert.Equal(2, list.Count);
        Assert.Same(t2, list[0]);
        Assert.Equal("two-new", t2.Name);
        Assert.Equal(dto3.Id, list[1].Id);

        var date = new DateTime(2020, 1, 1);
        // The given date only switches the disabled state on and is not stored as Disabled; null
        // switches it off.
        helper.UpdateDisabled(t2, date);
        Assert.True(t2.IsDisabled);
        Assert.NotEqual(date, t2.Disabled);
        helper.UpdateDisabled(t2, null);
        Assert.False(t2.IsDisabled);
    }
}
