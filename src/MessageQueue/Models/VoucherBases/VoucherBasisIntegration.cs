/*
 * Records the outcome of one integration attempt for a voucher basis: ids, creation and change
 * times, the integration's id, a TryResultTypes result and an IntegrationTypes value.
 */
using Weltetor.Wildcat.Domain.Abstractions.Enums;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.VoucherBases;

public class VoucherBasisIntegration
{
    public VoucherBasisIntegration(Guid id,
                                   DateTime created,
                                   DateTime modified,
                                   Guid integrationId,
                                   TryResultTypes result)
    {
        this.Id = id;
        this.Created = created;
        this.Modified = modified;
        this.IntegrationId = integrationId;
        this.Result = result;
    }

    public VoucherBasisIntegration() { }

    public Guid Id { get; set; }

    public DateTime Created { get; set; }

    public DateTime Modified { get; set; }

    public Guid IntegrationId { get; set; }

    public TryResultTypes Result { get; set; }

    /// <summary>
    /// Has no constructor parameter, so it is set only through this setter.
    /// </summary>
    public IntegrationTypes IntegrationType { get; set; }
}
