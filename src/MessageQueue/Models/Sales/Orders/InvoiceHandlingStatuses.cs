/*
 * Flag values marking invoice and refund handling, combinable with bitwise OR.
 */
using System;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Sales.Orders
{
    [Flags]
    public enum InvoiceHandlingStatuses
    {
        /// <summary>
        /// No member is zero, so a zero value names no state.
        /// </summary>
        InvoiceUnHandled = 1,
        InvoiceHandled = 1 << 1,
        RefundUnHandled = 1 << 2,
        RefundHandled = 1 << 3,
    }
}
