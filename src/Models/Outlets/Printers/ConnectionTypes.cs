/*
 * Numbering starts at 1, so the default 0 matches no named member.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Models.Outlets.Printers;

public enum ConnectionTypes
{
    HostAddress = 1,
    SerialPort = 2,
    PaymentTerminal = 3,
    StarCloudPrint = 4
}
