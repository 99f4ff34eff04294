/*
 * Exercises audit-log events under both serializers in use. Older events go through Newtonsoft
 * JSON, with checks on which members are written and which metadata key spellings are read back. A
 * newer event goes through protobuf, and the Incremental model's SourceModified rule is pinned
 * down. Shared fixtures give every test the same user, instant, metadata and product, so values
 * can be compared after a round trip.
 */
using Newtonsoft.Json;
using Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events;
using Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.OutletClients;
using Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.ProductGroups;
using Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.Products;
using Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.Products.Variants;
using Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Models.Products;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using Incremental = Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Models.Incrementals.Incremental;

namespace Weltetor.Wildcat.Domain.Abstractions.Tests.AuditLogs;

public class A1AuditLogEventTests
{
    /// <summary>
    /// A fixed identity user id, so the serialized metadata can be matched as literal JSON text.
    /// </summary>
    private static readonly Guid User = new("11111111-1111-1111-1111-111111111111");
    private static readonly DateTime T = new(2024, 3, 1, 12, 0, 0, DateTimeKind.Utc);
    private readonly AuditLogMetadata _meta = new(User);
    private readonly Product _product = new(Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid(), "Cola Zero", ProductTypes.Standard, false, false);

    [Fact]
    public void OlderEventRoundTripsThroughJsonUnderBothMetadataKeys()
    {
        // The string argument is the old name; the new name comes from the product, so NewName
        // reads "Cola Zero".
        var e = new ProductNameChangedAuditLogEvent(_product, "Cola", _meta, T);
        Assert.Equal("Cola Zero", e.NewName);
        Assert.Equal(User, ((IAuditLogEvent)e).AuditLogMetadata.IdentityUserId);
        Assert.Equal(new Version(1, 0), e.GetDtoVersion());

        // Metadata is written under the AuditLogMetadata key and NewName is not written at all.
        // The read-back event still reports it, so it is rebuilt from other serialized state.
        var json = JsonConvert.SerializeObject(e);
        Assert.Contains("\"AuditLogMetadata\":{\"IdentityUserId\":\"11111111-1111-1111-1111-111111111111\"}", json);
        Assert.DoesNotContain("NewName", json);

        var back = JsonConvert.DeserializeObject<ProductNameChangedAuditLogEvent>(json);
        Assert.Equal(("Cola Zero", "Cola", T), (back.NewName, back.OldName, back.SourceModified));
        Assert.Equal(_meta, back.AuditLogMetadata);

        // Renaming the key to the AuditLogMetaData spelling must still fill the metadata on read.
        var old = JsonConvert.DeserializeObject<ProductNameChangedAuditLogEvent>(json.Replace("\"AuditLogMetadata\"", "\"AuditLogMetaData\""));
        Assert.Equal(User, old.AuditLogMetadata.IdentityUserId);
    }

    [Fact]
    public void OlderCashboxEventsAnswerTheCashboxInterface()
    {
        // The interface exposes the event's PosId as ClientId and the user id as a nullable
        // TenantUserId; the check runs after a JSON round trip.
        var open = new OpenCashboxAuditEvent(Guid.NewGuid(), Guid.NewGuid(), "Till 1", User, T, null, true, _meta, default);
        ICashboxStatusAuditLogEvent e = JsonConvert.DeserializeObject<OpenCashboxAuditEvent>(JsonConvert.SerializeObject(open));
        Assert.Equal((open.PosId, "Till 1", (Guid?)User, T, _meta), (e.ClientId, e.ClientName, e.TenantUserId, e.Timestamp, e.AuditLogMetadata));
        ICashboxStatusAuditLogEvent close = new CloseCashboxAuditEvent(Guid.NewGuid(), Guid.NewGuid(), "Till 2", User, T, T, _meta, default);
        Assert.Equal(("Till 2", (Guid?)User), (close.ClientName, close.TenantUserId));
    }

    [Fact]
    public void VariantEventReadsTheNewValueFromTheVariant()
    {
        var variant = new ProductVariant(Guid.NewGuid(), "Large", VariantTypes.Standard, false, true, false, null, null);
        Assert.True(new VariantIsOpenPriceChangedAuditLogEvent(_product, variant, _meta, T).IsOpenPrice);
    }

    [Fact]
    public void NewerEventRoundTripsThroughProtobuf()
    {
        // The newer event is checked with a protobuf deep clone instead of JSON.
        var e = new ProductGroupCreatedAuditLogEvent(Guid.NewGuid(), Guid.NewGuid(), "Drinks", _meta, T);
        var back = ProtoBuf.Serializer.DeepClone(e);
        Assert.Equal((e.ProductGroupId, e.TenantId, "Drinks", T), (back.ProductGroupId, back.TenantId, back.Name, back.SourceModified));
        Assert.Equal(_meta, back.AuditLogMetadata);
        Assert.Equal(new Version(1, 0), back.GetDtoVersion());
    }

    [Fact]
    public void IncrementalSourceModifiedIsTheLaterDateOrNow()
    {
        var jan = new DateTime(2024, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        var feb = new DateTime(2024, 2, 1, 0, 0, 0, DateTimeKind.Utc);
        // Only the created and modified dates vary; the other arguments are fillers.
        Incremental Make(DateTime created, DateTime modified) =>
            new(Guid.NewGuid(), created, modified, Guid.NewGuid(), null, null, null, null, 1, 2, 3, null, false);

        // SourceModified is the later of the two dates, whichever argument holds it.
        Assert.Equal(feb, Make(jan, feb).SourceModified);
        Assert.Equal(feb, Make(feb, jan).SourceModified);

        // With both dates unset, SourceModified falls back to the current UTC time, checked by
        // bracketing it between readings taken before and after.
        var before = DateTime.UtcNow;
        var unset = Make(default, default).SourceModified;
        Assert.InRange(unset, before, DateTime.UtcNow);
    }
}
