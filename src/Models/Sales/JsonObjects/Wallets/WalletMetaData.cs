/*
 * Holds settable metadata properties shared by the check and checkout interfaces, plus a fixed
 * type tag naming this class.
 */
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Checks;
using Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Checkouts;
using Weltetor.Wildcat.Domain.Abstractions.Models.Sales.Checks.JsonObjects;
using System;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.Sales.JsonObjects.Wallets
{
    /// <inheritdoc cref="ICheckMetaData"/> 
    public class WalletMetaData : ICheckMetaData, ICheckoutMetaData
    {
        /// <summary>
        /// Starts as null at runtime despite the non-nullable type, so it must be assigned before
        /// use.
        /// </summary>
        public string Id { get; set; } = default!;

        public string? PrepaidWalletNumber { get; set; }

        /// <summary>
        /// Holds the enum's zero value until set.
        /// </summary>
        public WalletNumberTypes PrepaidWalletNumberType { get; set; }

        public Guid? DraftPrepaidWalletId { get; set; }

        public Guid? DiscountId { get; set; }

        public Guid? CustomerId { get; set; }

        public CustomerInfo? CustomerInfo { get; set; }

        public bool IsNewCustomer { get; set; }

        /// <summary>
        /// Always returns "WalletMetaData" and has no setter, so instances cannot change it.
        /// </summary>
        public string MetaDataType => nameof(WalletMetaData);
    }
}
