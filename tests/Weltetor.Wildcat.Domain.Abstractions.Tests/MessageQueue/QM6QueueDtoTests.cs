/*
 * Checks message-queue DTOs: that they, their nested list entries and their dates survive protobuf
 * and, for some, JSON. It also checks a set of construction and copy rules, from refund flags and
 * partition assignment to topic-settings copies, webhook payloads and SMS events.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ProtoBuf;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.MessageQueue;
using Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Events.Outlets.Clients;
using Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Events.Sms;
using Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Events.WebHooks;
using Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.ExternalIntegrationData;
using Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.ExternalIntegrationData.Fortnox;
using Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Outlets;
using Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Outlets.Clients.Poses;
using Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.PermissionGroups;
using Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.PrepaidWallets;
using Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Sales.Checkouts;
using Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Sales.Orders;
using Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Taxes;
using Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Users.Customers;
using Weltetor.Wildcat.Domain.Abstractions.Models.ApiTokens.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

namespace Weltetor.Wildcat.Domain.Abstractions.Tests.MessageQueue;

public class QM6QueueDtoTests
{
    private static readonly DateTime Day = new(2024, 1, 1, 0, 0, 0, DateTimeKind.Utc);

    /// <summary>
    /// Serializes to a memory stream and reads it back; resetting Position to zero is needed, since
    /// reading from the end would find no data.
    /// </summary>
    private static T Proto<T>(T value)
    {
        using var ms = new MemoryStream();
        Serializer.Serialize(ms, value);
        ms.Position = 0;
        return Serializer.Deserialize<T>(ms);
    }

    /// <summary>
    /// Builds a POS client where only the control-unit data varies.
    /// </summary>
    private static PosClient Pos(ControlUnitData cud) =>
        new(Guid.NewGuid(), Day, Day, Guid.NewGuid(), "Till 1", null, ClientTypes.Pos, "key", null, null, null, cud, false);

    [Fact]
    public void Queue_dtos_survive_protobuf_and_json()
    {
        var dto = new ApiTokenDto(Guid.NewGuid(), Guid.NewGuid(), null, Day, Day, Day, "Till 1", Guid.NewGuid(), true);
        // The token goes through its queue DTO and protobuf and is rebuilt from the result; the
        // rebuilt DTO must equal the original, with Disabled still null.
        var back = Proto(dto.CreateMessageQueueDto());
        Assert.Equal((dto.Id, "Till 1", true, Day), (back.Id, back.Name, back.IsDisabled, back.Created));
        var again = new ApiTokenDto(back);
        Assert.Equal(dto, again);
        Assert.Null(again.Disabled);

        var pos = Pos(new ControlUnitData());
        // ControlUnitData has no fields, yet both copies must still carry an instance rather than
        // null.
        foreach (var copy in new[] { Proto(pos), JsonConvert.DeserializeObject<PosClient>(JsonConvert.SerializeObject(pos)) })
        {
            Assert.Equal("Till 1", copy.Name);
            Assert.NotNull(copy.ControlUnitData);
        }
    }

    [Fact]
    public void Nested_list_entries_survive_protobuf()
    {
        // Each nested list below holds one entry, and one field of it is compared after protobuf
        // to show the entries were serialized, not dropped.
        var vat = new TaxValue(TaxTypes.VAT, 25m);
        var tax = new Tax(Guid.NewGuid(), Day, Day, Guid.NewGuid(), vat, true, null,
            [new TaxOutletSettings(Guid.NewGuid(), Guid.NewGuid(), null, null, "c1", null, null, null, null)]);
        Assert.Equal("c1", Proto(tax).OutletSettings.Single().Custom1);

        var fee = new CheckoutFee(Guid.NewGuid(), Day, Day, Guid.NewGuid(), "Fee", null, null, [new CheckoutFeeTax(Guid.NewGuid(), Guid.NewGuid(), vat)]);
        Assert.Equal(vat, Proto(fee).Taxes.Single().TaxValue);

        var outlet = new Outlet { OpeningHours = [new OutletOpeningHours(HoursTypes.Exception, null, OrderFormats.TakeAway, "Lunch", null, true)] };
        Assert.Equal("Lunch", Proto(outlet).OpeningHours.Single().Description);

        var group = new PermissionGroup(Guid.NewGuid(), Day, Day, Guid.NewGuid(), "Staff", [new PermissionGroupPermission(Guid.NewGuid(), Guid.NewGuid())]);
        Assert.Equal(group.Permissions.Single().PermissionId, Proto(group).Permissions.Single().PermissionId);

        var modification = new CheckoutItemProductModification(null, "Cheese", null, null, null, null, null, null, null, null, null, null, "add", null);
        var item = new CheckoutItem(Guid.NewGuid(), Day, Day, null, null, false, null, null, null, null, null, null, null, null, null, null, null, null, null, null,
            [modification], [new CheckoutTax(Guid.NewGuid(), Guid.NewGuid(), vat)]);
        var itemBack = Proto(item);
        Assert.Equal(("Cheese", vat), (itemBack.Modifications.Single().ItemName, itemBack.Taxes.Single().TaxValue));

        var customer = new Customer { Addresses = [new CustomerAddress(Guid.NewGuid(), Day, Day, default, "Home", null, null)],
            MessagingProviders = [new MessagingProvider(Guid.NewGuid(), Day, Day, "ext-1", null, default)] };
        var customerBack = Proto(customer);
        Assert.Equal(("Home", "ext-1"), (customerBack.Addresses.Single().Title, customerBack.MessagingProviders.Single().ExternalIdentifier));
    }

    [Fact]
    public void Base_and_date_members_survive_protobuf()
    {
        // PosName, TimeStamp and a non-empty OutletId must survive protobuf on the close event;
        // the open event is checked for PosName.
        var close = Proto(new CashBoxCloseEvent(Guid.NewGuid(), Guid.NewGuid(), "Till 1", Day, Guid.NewGuid(), Day.AddHours(1)));
        Assert.Equal(("Till 1", Day), (close.PosName, close.TimeStamp));
        Assert.NotEqual(Guid.Empty, close.OutletId);
        Assert.Equal("Till 2", Proto(new CashBoxOpenEvent(Guid.NewGuid(), Guid.NewGuid(), "Till 2", Day, null, null)).PosName);

        var token = new FortnoxAuthToken("access", "refresh", "scope", 3600, "Bearer");
        // The Fortnox token is nested two levels deep; the created and modified dates and its
        // access token must come back.
        var data = Proto(new ExternalIntegrationData(Guid.NewGuid(), Guid.NewGuid(), default, "x", new FortnoxData(token), Day, Day.AddDays(1)));
        Assert.Equal((Day, Day.AddDays(1), "access"), (data.Created, data.Modified, data.FortnoxData.AuthToken.AccessToken));
    }

    [Fact]
    public void Queue_dto_rules_hold()
    {
        // Refunded sets only IsRefund, and PartlyRefunded sets only IsPartlyRefunded.
        foreach (var (status, refund, partly) in new[] { (OrderPaymentStatuses.Refunded, true, false), (OrderPaymentStatuses.PartlyRefunded, false, true) })
        {
            var payment = new OrderPayment { Status = status };
            Assert.Equal((refund, partly), (payment.IsRefund, payment.IsPartlyRefunded));
        }

        var cud = new ControlUnitData();
        var pos = Pos(cud);
        // ControlUnitData has no equality components, so any two instances are equal; NotSame is
        // what shows the client keeps its own copy.
        Assert.Equal(cud, pos.ControlUnitData);
        Assert.NotSame(cud, pos.ControlUnitData);

        // The expected SourceModified is the transaction's two-days-out argument and the wallet's
        // four-days-out argument, not their created dates.
        Assert.Equal(Day.AddDays(2), new Transaction(Guid.NewGuid(), Day, Day.AddDays(1), Guid.NewGuid(), null, default, Day.AddDays(2), Guid.NewGuid()).SourceModified);
        Assert.Equal(Day.AddDays(4), new PrepaidWallet(Guid.NewGuid(), null, Day, Day.AddDays(4), "1", default, Day, Day, null, null,
            Guid.NewGuid(), Guid.NewGuid(), true, null).SourceModified);

        // Assigning at the beginning gives position zero, and an explicit position gives type
        // None; type None without a position throws.
        Assert.Equal(0, new AssignPartition("o", 2, AssignPositionType.Beginning).Position);
        var at = new AssignPartition("o", 2, 42L);
        Assert.Equal((AssignPositionType.None, 42L), (at.AssignType, at.Position));
        Assert.Throws<ArgumentException>(() => new AssignPartition("o", 2, AssignPositionType.None));

        var topic = new MessageQueueTopicSettings { Name = "orders", Partitions = 6, RetationBytes = 1000, RetentionTime = TimeSpan.FromDays(7),
            TopicVersion = new Version(2, 1), TopicSettings = new List<MessageQueueTopicSettings> { new() } };
        // CopyWithName replaces only the name, copies the sizes and retention, gives an equal but
        // separate Version, and leaves nested TopicSettings unset.
        var v2 = topic.CopyWithName("v2");
        Assert.Equal(("v2", 6, (long?)1000, (TimeSpan?)TimeSpan.FromDays(7)), (v2.Name, v2.Partitions, v2.RetationBytes, v2.RetentionTime));
        Assert.Equal(topic.TopicVersion, v2.TopicVersion);
        Assert.NotSame(topic.TopicVersion, v2.TopicVersion);
        Assert.Null(v2.TopicSettings);

        // An anonymous payload becomes indexable JSON. Headers start empty and conditional
        // integrations null, and both version getters report the version passed in.
        var hook = new WebHookEvent(null, Guid.NewGuid(), null, WebhookUrlTypes.OrderCreated, new { OrderId = 5 }, new Version(2, 0));
        Assert.Equal(5, (int)hook.JsonData["OrderId"]);
        Assert.Empty(hook.RequestHeaders);
        Assert.Null(hook.ConditionalIntegrations);
        Assert.Equal((new Version(2, 0), new Version(2, 0)), (hook.GetDtoVersion(), hook.GetHighestVersion()));
        var json = new JObject { ["OrderId"] = 5 };
        // A JObject payload is deep-copied, not kept by reference.
        var copied = new WebHookEvent(null, Guid.NewGuid(), null, WebhookUrlTypes.OrderCreated, json, new Version(2, 0)).JsonData;
        Assert.NotSame(json, copied);
        Assert.True(JToken.DeepEquals(json, copied));

        var meta = new JObject { ["Ref"] = "x" };
        // The sent event copies number, body and sender from the send event but keeps the same
        // metadata object, unlike the webhook payload.
        var sent = new SmsSentEvent(new SendSmsEvent(new TelephoneNumber("+46701234567"), "Hej", "Shop", meta));
        Assert.Equal((new TelephoneNumber("+46701234567"), "Hej", "Shop"), (sent.TelephoneNumber, sent.MessageBody, sent.SenderName));
        Assert.Same(meta, sent.MetaData);
    }
}
