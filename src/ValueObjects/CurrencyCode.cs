/*
 * Wraps a currency code string as a value object whose equality and text both come from Code
 * alone.
 */
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

/// <summary>
/// A currency code such as "SEK"; Unknown has an empty code.
/// </summary>
[ProtoContract]
public class CurrencyCode : ValueObject<CurrencyCode>
{
    [JsonConstructor]
    public CurrencyCode(string code)
    {
        Code = code;
    }

    private CurrencyCode() { }

    /// <summary>
    /// Each read builds a new instance, so test for Unknown by equality, not by reference.
    /// </summary>
    public static CurrencyCode Unknown => new CurrencyCode(string.Empty);

    [ProtoMember(1)]
    public string Code { get; private set; }

    public override CurrencyCode CopyOf() => new CurrencyCode(Code);

    /// <summary>
    /// Prints the bare code, with no other text.
    /// </summary>
    public override string ToString() => Code;

    protected override IEnumerable<object> GetEqualityComponents()
    {
        yield return Code;
    }
}
