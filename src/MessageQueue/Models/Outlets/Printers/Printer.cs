/*
 * Message-queue DTO describing a printer. It holds identity and timestamps, the owning outlet,
 * connection settings (type, serial port, host address, MAC address, serial number), model and
 * mode, a last-online time, and a timeout with a maximum attempt count. The constructor copies
 * every argument unchanged, and protobuf-net maps the properties to tags 1 to 17.
 */
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Weltetor.Wildcat.Domain.Abstractions.Models.Outlets.Printers;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Outlets.Printers;

[ProtoContract]
public class Printer : IMessageQueueDto
{
    public Printer(
        Guid id,
        DateTime created,
        DateTime modified,
        Guid outletId,
        string name,
        Guid? templateId,
        ConnectionTypes connectionType,
        SerialPort serialPort,
        HostAddress hostAddress,
        string macAddress,
        string serialNumber,
        Guid? paymentTerminalId,
        PrinterModels model,
        PrinterModes mode,
        DateTime? lastOnline,
        TimeSpan timeout,
        int maxAttempts)
    {
        Id = id;
        Created = created;
        Modified = modified;
        OutletId = outletId;
        Name = name;
        TemplateId = templateId;
        ConnectionType = connectionType;
        SerialPort = serialPort;
        HostAddress = hostAddress;
        MacAddress = macAddress;
        SerialNumber = serialNumber;
        PaymentTerminalId = paymentTerminalId;
        Model = model;
        Mode = mode;
        LastOnline = lastOnline;
        Timeout = timeout;
        MaxAttempts = maxAttempts;
    }

    /// <summary>
    /// Lets protobuf-net create the instance and then set each tagged property from the message.
    /// </summary>
    public Printer() { }

    [ProtoMember(1)]
    public Guid Id { get; set; }
    [ProtoMember(2)]
    public DateTime Created { get; set; }
    [ProtoMember(3)]
    public DateTime Modified { get; set; }
    [ProtoMember(4)]
    public Guid OutletId { get; set; }
    [ProtoMember(5)]
    public string Name { get; set; }
    [ProtoMember(6)]
    public Guid? TemplateId { get; set; }
    [ProtoMember(7)]
    public ConnectionTypes ConnectionType { get; set; }
    /// <summary>
    /// SerialPort and HostAddress are both stored whatever ConnectionType says. Nothing here clears
    /// the one that does not apply.
    /// </summary>
    [ProtoMember(8)]
    public SerialPort SerialPort { get; set; }
    [ProtoMember(9)]
    public HostAddress HostAddress { get; set; }
    [ProtoMember(10)]
    public string MacAddress { get; set; }
    [ProtoMember(11)]
    public string SerialNumber { get; set; }
    [ProtoMember(12)]
    public Guid? PaymentTerminalId { get; set; }
    [ProtoMember(13)]
    public PrinterModels Model { get; set; }
    [ProtoMember (14)]
    public PrinterModes Mode { get; set; }
    /// <summary>
    /// Nullable, so a printer with no recorded time carries null rather than a default DateTime.
    /// </summary>
    [ProtoMember(15)]
    public DateTime? LastOnline { get; set; }
    [ProtoMember(16)]
    public TimeSpan Timeout { get; set; }
    /// <summary>
    /// Taken as given, with no range check, so zero or negative counts pass through unchanged.
    /// </summary>
    [ProtoMember(17)]
    public int MaxAttempts { get; set; }
    
    /// <summary>
    /// Reports 2.3, a different value from the client DTOs.
    /// </summary>
    public Version GetDtoVersion()
    {
        return new Version(2, 3);
    }
}
