/*
 * Extends the product event contract with the affected variant snapshot.
 */
using Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Models.Products;

namespace Weltetor.Wildcat.Domain.Abstractions.AuditLogs.Events.Products.Variants
{
    public interface IVariantAuditLogEvent : IProductAuditLogEvet
    {
        ProductVariant Variant { get; }
    }
}
