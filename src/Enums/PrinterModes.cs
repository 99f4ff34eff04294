/*
 * Printer modes: Default 0, Local 1, Cloud 2.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Enums;

public enum PrinterModes
{
    Default = 0,
    Local = 1,
    Cloud = 2
}
