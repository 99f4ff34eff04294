/*
 * Other is 0, so an unset value reads as Other.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Models.Outlets.Printers;

public enum PrinterModels
{
    Other = 0,
    McPrint3 = 1,
    TSP654II = 2
}
