/*
 * Checks the Entity base behaviour. ApiToken refuses empty ids, integration events are queued,
 * replaced by type and removed by type, and BeforeEventsDispatch is raised with the entity.
 */
using Weltetor.Wildcat.Domain.Abstractions.Events.IntegrationEvents;
using Weltetor.Wildcat.Domain.Abstractions.Models;
using Weltetor.Wildcat.Domain.Abstractions.Models.ApiTokens;
using Weltetor.Wildcat.Domain.Abstractions.Models.Empty;

namespace Weltetor.Wildcat.Domain.Abstractions.Tests.Models;

public class M1EntityEventTests
{
    private class EvA : IIntegrationEvent { }
    private class EvB : EvA { }

    [Fact]
    public void Entity_queues_replaces_removes_and_announces_events()
    {
        // An empty first or second Guid is refused with ArgumentException.
        Assert.Throws<ArgumentException>(() => new ApiToken(Guid.Empty, Guid.NewGuid(), null, "n"));
        Assert.Throws<ArgumentException>(() => new ApiToken(Guid.NewGuid(), Guid.Empty, null, "n"));

        var entity = new EmptyEntity();
        EvA a1 = new(), a2 = new();
        var b1 = new EvB();
        entity.AddIntegrationEvent(a1);
        entity.AddIntegrationEvent(b1);
        // Replacing removes only events of exactly the new event's type, so a1 goes, the subclass
        // b1 stays and a2 is appended; removal by type also takes subclasses, leaving nothing.
        entity.AddIntegrationEvent(a2, true);
        Assert.Equal(new IIntegrationEvent[] { b1, a2 }, entity.IntegrationEvents);
        entity.RemoveIntegrationEventTypeIfExists<EvA>();
        Assert.Empty(entity.IntegrationEvents);

        object sender = null;
        BeforeEventsDispatchArgs args = null;
        entity.BeforeEventsDispatch += (s, e) => (sender, args) = (s, e);
        entity.OnBeforeEventsDispatch("s");
        Assert.Equal("s", sender);
        Assert.Same(entity, args.Entity);
    }
}
