/*
 * Wraps a country code string as a value object that compares by Code alone and can be carried as
 * JSON or protobuf.
 */
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects;

/// <summary>
/// A country code such as "SE".
/// </summary>
[ProtoContract]
public class CountryCode : ValueObject<CountryCode>
{
    [JsonConstructor]
    public CountryCode(string code)
    {
        // The code is stored as given, without any check.
        Code = code;
    }

    private CountryCode() { }

    /// <summary>
    /// Each read builds a new instance, so compare these with equality, not by reference.
    /// </summary>
    public static CountryCode SE => new CountryCode("SE");

    public static CountryCode SV => new CountryCode("SV");

    public static CountryCode GB => new CountryCode("GB");

    public static CountryCode NO => new CountryCode("NO");

    [ProtoMember(1)]
    public string Code { get; private set; }

    public override CountryCode CopyOf() => new CountryCode(Code);

    protected override IEnumerable<object> GetEqualityComponents()
    {
        yield return Code;
    }
}
