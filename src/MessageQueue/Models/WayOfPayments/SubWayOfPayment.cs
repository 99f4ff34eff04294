/*
 * A named sub-option of a payment method with its own per-outlet settings; it has no protobuf
 * attributes of its own and is carried inside WayOfPayment.SubWayOfPayments.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.WayOfPayments;

public class SubWayOfPayment
{
    public SubWayOfPayment(System.Guid id, string name, IReadOnlyCollection<SubWayOfPaymentOutletSettings> outletSettings)
    {
        Id = id;
        Name = name;
        OutletSettings = outletSettings;
    }

    public SubWayOfPayment() { }

    public System.Guid Id { get; set; }

    public string Name { get; set; }

    /// <summary>
    /// Detailed payment method per outlet
    /// </summary>
    public IReadOnlyCollection<SubWayOfPaymentOutletSettings> OutletSettings { get; set; }
}
