/*
 * Checks that an event reports its own DTO version separately from the highest version among
 * itself and the models it contains.
 */
using Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Events;
using Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Events.Sales.Orders;
using Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Printing;
using Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Sales.Orders;

namespace Weltetor.Wildcat.Domain.Abstractions.Tests.MessageQueue;

public class QM3EventVersionTests
{
    [Fact]
    public void Highest_version_is_the_largest_of_own_and_sub_versions()
    {
        var payment = new OrderPaymentUpdatedEvent(Guid.NewGuid(), new OrderPayment(), null);
        Assert.Equal(new Version(1, 0), payment.GetDtoVersion());
        // The payment update event is 1.0 itself but nests a model at 1.7, which GetHighestVersion
        // returns; the print event reaches 3.0 through its print model.
        Assert.Equal(new Version(1, 7), payment.GetHighestVersion());

        var print = new PrintEvent(Guid.NewGuid(), new Print("Receipt", false, false, new List<Output>()));
        Assert.Equal(new Version(3, 0), print.GetHighestVersion());
    }
}
