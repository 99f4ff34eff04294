/*
 * Links a product group to one tax by TaxId and holds an OrderFormats value, with its own Id for
 * the link itself; both constructors only set properties.
 */
using System;
using Weltetor.Wildcat.Domain.Abstractions.Enums;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.ProductGroups
{
	public class ProductGroupTax
	{
		public ProductGroupTax()
		{
			
		}

		public ProductGroupTax(
			Guid id,
			Guid taxId,
			OrderFormats orderFormats)
		{
			Id = id;
			TaxId = taxId;
			OrderFormats = orderFormats;
		}

		public Guid Id { get; set; }
		public Guid TaxId { get; set; }
		public OrderFormats OrderFormats { get; set; }
	}
}
