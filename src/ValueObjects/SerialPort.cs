/*
 * Pairs a COM port number with serial line settings. The one-argument and parameterless
 * constructors fill in SerialPortSettings.Default. Equality compares the port and the five setting
 * values one by one.
 */
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

[ProtoContract]
public class SerialPort : ValueObject<SerialPort>
{
    public SerialPort(int comPort)
    {
        COMPort = comPort;
        Settings = SerialPortSettings.Default;
    }

    [Newtonsoft.Json.JsonConstructor]
    public SerialPort(int comPort, SerialPortSettings settings)
    {
        COMPort = comPort;
        Settings = settings;
    }

    public SerialPort()
    {
        COMPort = 0;
        Settings = SerialPortSettings.Default;
    }

    [ProtoMember(1)]
    public int COMPort { get; private set; }

    [ProtoMember(2)]
    public SerialPortSettings Settings { get; private set; }

    /// <summary>
    /// Port 0 with default settings, the same state the parameterless constructor produces.
    /// </summary>
    public static SerialPort DefaultValue => new SerialPort(0, SerialPortSettings.Default);

    public override SerialPort CopyOf()
    {
        // Copies the settings too, so the copy never shares a settings instance with the original.
        return new SerialPort(COMPort, Settings.CopyOf());
    }

    protected override IEnumerable<object> GetEqualityComponents()
    {
        yield return COMPort;
        yield return Settings.BaudRate;
        yield return Settings.Parity;
        yield return Settings.DataBits;
        yield return Settings.StopBits;
        yield return Settings.Handshake;
    }
}
