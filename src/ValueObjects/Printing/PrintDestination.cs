/*
 * Names where a print goes: a client identifier and an optional printer identifier. Instances
 * compare equal by both identifiers, and CopyOf builds a new instance with the same two values.
 */
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects.Printing;

[ProtoContract]
public class PrintDestination : ValueObject<PrintDestination>
{
    [JsonConstructor]
    public PrintDestination(Guid clientId, Guid? printerId)
    {
        ClientId = clientId;
        PrinterId = printerId;
    }

    private PrintDestination()
    {
    }

    [ProtoMember(1)]
    public Guid ClientId { get; private set; }

    [ProtoMember(2)]
    public Guid? PrinterId { get; private set; }

    public override PrintDestination CopyOf()
    {
        return new PrintDestination(ClientId, PrinterId);
    }

    protected override IEnumerable<object?> GetEqualityComponents()
    {
        yield return ClientId;
        yield return PrinterId;
    }
}
