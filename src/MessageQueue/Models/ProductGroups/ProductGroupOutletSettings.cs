/*
 * Holds a product group's settings for one outlet: the outlet id, an optional account id, a
 * VoucherTracking value and five free-form Custom strings. The constructor copies each argument as
 * given, null strings included. The parameterless constructor leaves every property at its default
 * for later assignment.
 */
using System;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.ProductGroups
{
	public class ProductGroupOutletSettings
	{
		public ProductGroupOutletSettings()
		{
			
		}

		public ProductGroupOutletSettings(
			Guid id, 
			Guid outletId, 
			Guid? accountId,
			VoucherTracking voucherTracking,
			string custom1,
			string custom2,
			string custom3,
			string custom4,
			string custom5)
		{
			Id = id;
			OutletId = outletId;
			AccountId = accountId;
			VoucherTracking = voucherTracking;
			Custom1 = custom1;
			Custom2 = custom2;
			Custom3 = custom3;
			Custom4 = custom4;
			Custom5 = custom5;
        }

		public Guid Id { get; set; }
        public Guid OutletId { get; set; }
        /// <summary>
        /// Nullable, so a setting may have no account.
        /// </summary>
        public Guid? AccountId { get; set; }
        public VoucherTracking VoucherTracking { get; set; }
        public string Custom1 { get; set; }
        public string Custom2 { get; set; }
        public string Custom3 { get; set; }
        public string Custom4 { get; set; }
        public string Custom5 { get; set; }
	}
}
