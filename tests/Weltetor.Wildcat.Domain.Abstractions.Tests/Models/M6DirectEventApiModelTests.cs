/*
 * Checks that DirectEventApiModel.Serialize writes public properties in camel case, in declaration
 * order, as compact JSON.
 */
using Newtonsoft.Json;
using Weltetor.Wildcat.Domain.Abstractions.Events.DirectEvents;

namespace Weltetor.Wildcat.Domain.Abstractions.Tests.Models;

public class M6DirectEventApiModelTests
{
    private class OrderModel : DirectEventApiModel
    {
        public string OrderId { get; set; }
        public int LineCount { get; set; }
        public override Version GetApiVersion() => new(1, 0);
    }

    [Fact]
    public void DirectEventApiModel_serializes_in_camel_case()
    {
        var json = new OrderModel { OrderId = "A1", LineCount = 2 }.Serialize().ToString(Formatting.None);
        Assert.Equal("{\"orderId\":\"A1\",\"lineCount\":2}", json);
    }
}
