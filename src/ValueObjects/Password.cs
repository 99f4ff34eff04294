namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

/// <summary>
/// A password handed to the identity provider.
/// </summary>
public class Password : ValueObject<Password>
{
    public Password(string value) => Value = value;

    public string Value { get; }

    public override Password CopyOf() => new Password(Value);

    protected override IEnumerable<object> GetEqualityComponents()
    {
        yield return Value;
    }
}
