/*
 * Checks GetMetaData<T> on the check, checkout and order metadata models. Each deserializes its
 * stored JSON string into a typed metadata object.
 */
using Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Sales.Checkouts;
using Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Sales.Checks;
using Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Checks.JsonObjects.Wallets;
using OrderMetaData = Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Sales.Orders.OrderMetaData;
using OrderJson = Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Orders.JsonObjects.OrderMetaData;

namespace Weltetor.Wildcat.Domain.Abstractions.Tests.MessageQueue;

public class QM5MetaDataTests
{
    [Fact]
    public void GetMetaData_reads_the_typed_metadata_of_checks_checkouts_and_orders()
    {
        var check = new CheckMetaData(Guid.NewGuid(), Guid.NewGuid(), null, "{\"PrepaidWalletNumber\":\"123\",\"IsNewCustomer\":true}");
        var wallet = check.GetMetaData<WalletMetaData>();
        // MetaDataType is not in the JSON yet reads as the type's name, so the metadata class
        // supplies it.
        Assert.Equal(("123", true, "WalletMetaData"), (wallet.PrepaidWalletNumber, wallet.IsNewCustomer, wallet.MetaDataType));

        // Checkout metadata takes the metadata type name as its own argument ahead of the JSON.
        var checkout = new CheckoutMetaData(Guid.NewGuid(), DateTime.UtcNow, DateTime.UtcNow, Guid.NewGuid(), null,
            nameof(WalletMetaData), "{\"PrepaidWalletNumber\":\"77\"}", default);
        Assert.Equal("77", checkout.GetMetaData<WalletMetaData>().PrepaidWalletNumber);

        var guest = Guid.NewGuid();
        var order = new OrderMetaData(Guid.NewGuid(), Guid.NewGuid(), null, $"{{\"OmniboostMetadata\":{{\"GuestId\":\"{guest}\"}}}}", "OrderMetaData");
        // Nested objects deserialize too, with the guest id read back as a Guid.
        Assert.Equal(guest, order.GetMetaData<OrderJson>().OmniboostMetadata.GuestId);

        // Whitespace-only JSON gives null rather than an exception.
        Assert.Null(new OrderMetaData(Guid.NewGuid(), Guid.NewGuid(), null, "  ", "OrderMetaData").GetMetaData<OrderJson>());
    }
}
