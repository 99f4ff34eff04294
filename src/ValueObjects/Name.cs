/*
 * Holds a name string that the public constructor rejects with ArgumentException when it is null,
 * empty or only whitespace.
 */
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

/// <summary>
/// A name that is neither null nor blank.
/// </summary>
[ProtoContract]
public class Name : ValueObject<Name>
{
    [JsonConstructor]
    public Name(string value)
    {
        if (string.IsNullOrWhiteSpace(value))
        {
            throw new ArgumentException("A name cannot be empty", nameof(value));
        }
        // The value is kept untrimmed, so " Ann" and "Ann" are different names.
        Value = value;
    }

    private Name() { }

    [ProtoMember(1)]
    public string Value { get; private set; }

    /// <summary>
    /// CopyOf reruns the blank check.
    /// </summary>
    public override Name CopyOf() => new Name(Value);

    public override string ToString() => Value;

    protected override IEnumerable<object> GetEqualityComponents()
    {
        yield return Value;
    }
}
