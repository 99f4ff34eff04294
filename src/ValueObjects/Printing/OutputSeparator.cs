using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects.Printing;

/// <summary>
/// A dashed line printed as fixed text. Equality rests on OutputType and IsEndOfLine, which the
/// constructor sets to true.
/// </summary>
[ProtoContract]
public class OutputSeparator : OutputBase
{
    [JsonConstructor]
    public OutputSeparator() : base(OutputTypes.OutputSeparator)
    {
        IsEndOfLine = true;
    }

    public override OutputBase CopyOf()
    {
        return new OutputSeparator();
    }

    public override string ToString()
    {
        return "--------------------";
    }

    protected override IEnumerable<object?> GetEqualityComponents()
    {
        yield return OutputType;
        yield return IsEndOfLine;
    }
}
