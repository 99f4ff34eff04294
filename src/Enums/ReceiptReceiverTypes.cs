/*
 * Receipt receivers numbered from 1: Cashier 1, Customer 2.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum ReceiptReceiverTypes
{
    Cashier = 1, 
    Customer = 2
}
