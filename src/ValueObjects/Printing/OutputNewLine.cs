using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects.Printing;

/// <summary>
/// A blank line. Equality rests on OutputType and IsEndOfLine, which the constructor sets to true.
/// </summary>
[ProtoContract]
public class OutputNewLine : OutputBase
{
    [JsonConstructor]
    public OutputNewLine() : base(OutputTypes.OutputNewLine)
    {
        IsEndOfLine = true;
    }

    public override OutputBase CopyOf()
    {
        return new OutputNewLine();
    }

    public override string ToString()
    {
        return string.Empty;
    }

    protected override IEnumerable<object?> GetEqualityComponents()
    {
        yield return OutputType;
        yield return IsEndOfLine;
    }
}
