/*
 * Keeps an exception's message, source, stack trace and type name as a value object that JSON and
 * protobuf can carry. Equality compares all four strings, so two records of the same exception
 * type with different stack traces are not equal.
 */
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

/// <summary>
/// What is kept of an exception: its message, source, stack trace and type name.
/// </summary>
[ProtoContract]
public class ExceptionObject : ValueObject<ExceptionObject>
{
    /// <summary>
    /// Stores the four values as given, without any check.
    /// </summary>
    [JsonConstructor]
    public ExceptionObject(string message, string? source, string? stackTrace, string typeName)
    {
        Message = message;
        Source = source;
        StackTrace = stackTrace;
        TypeName = typeName;
    }

    private ExceptionObject() { }

    [ProtoMember(1)]
    public string Message { get; private set; }

    [ProtoMember(2)]
    public string? Source { get; private set; }

    [ProtoMember(3)]
    public string? StackTrace { get; private set; }

    [ProtoMember(4)]
    public string TypeName { get; private set; }

    public override ExceptionObject CopyOf() => new ExceptionObject(Message, Source, StackTrace, TypeName);

    protected override IEnumerable<object> GetEqualityComponents()
    {
        // Source and StackTrace may be null and still take part in equality.
        yield return Message;
        yield return Source;
        yield return StackTrace;
        yield return TypeName;
    }
}
