/*
 * Holds the five line settings of a serial connection, written as protobuf fields 1 to 5 and
 * compared by all five values. The constructor stores its arguments without checking them.
 */
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

[ProtoContract]
public class SerialPortSettings : ValueObject<SerialPortSettings>
{
    [Newtonsoft.Json.JsonConstructor]
    public SerialPortSettings(int baudRate, Parity parity, int dataBits, StopBits stopBits, Handshake handshake)
    {
        BaudRate = baudRate;
        Parity = parity;
        DataBits = dataBits;
        StopBits = stopBits;
        Handshake = handshake;
    }

    /// <summary>
    /// Used by serializers, which fill the properties afterwards.
    /// </summary>
    private SerialPortSettings() { }

    [ProtoMember(1)]
    public int BaudRate { get; private set; }

    [ProtoMember(2)]
    public Parity Parity { get; private set; }

    [ProtoMember(3)]
    public int DataBits { get; private set; }

    [ProtoMember(4)]
    public StopBits StopBits { get; private set; }

    [ProtoMember(5)]
    public Handshake Handshake { get; private set; }
    
    /// <summary>
    /// Describes 9600 baud, no parity, 8 data bits, one stop bit and no handshake. A new instance
    /// is built on every read.
    /// </summary>
    public static SerialPortSettings Default => new SerialPortSettings(9600, Parity.None, 8, StopBits.One, Handshake.None);

    public override SerialPortSettings CopyOf()
    {
        return new SerialPortSettings(BaudRate, Parity, DataBits, StopBits, Handshake);
    }

    protected override IEnumerable<object> GetEqualityComponents()
    {
        yield return BaudRate;
        yield return Parity;
        yield return DataBits;
        yield return StopBits;
        yield return Handshake;
    }
}
