/*
 * Pairs a flag saying whether a header is added with the header's title. Equality uses both
 * values, and CopyOf returns a new instance holding the same flag and title string.
 */
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects.Printing;

[ProtoContract]
public class PrintHeaderInfo : ValueObject<PrintHeaderInfo>
{
    [JsonConstructor]
    public PrintHeaderInfo(bool willAddHeader, string title)
    {
        WillAddHeader = willAddHeader;
        Title = title;
    }

    private PrintHeaderInfo()
    {
    }

    [ProtoMember(1)]
    public bool WillAddHeader { get; private set; }

    [ProtoMember(2)]
    public string Title { get; private set; }

    public override PrintHeaderInfo CopyOf()
    {
        return new PrintHeaderInfo(WillAddHeader, Title);
    }

    protected override IEnumerable<object?> GetEqualityComponents()
    {
        yield return WillAddHeader;
        yield return Title;
    }
}
