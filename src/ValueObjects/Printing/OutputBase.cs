using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Newtonsoft.Json;
using ProtoBuf;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects.Printing;

/// <summary>
/// The class is abstract, so JSON reads it through OutputBaseConverter, which picks the concrete
/// type, and protobuf through the included subtypes.
/// </summary>
[JsonConverter(typeof(OutputBaseConverter))]
[ProtoContract]
[ProtoInclude(10, typeof(OutputText))]
[ProtoInclude(11, typeof(OutputNewLine))]
[ProtoInclude(12, typeof(OutputSeparator))]
[ProtoInclude(13, typeof(OutputImage))]
public abstract class OutputBase : ValueObject<OutputBase>
{
	public OutputBase(OutputTypes outputType)
    {
		this.OutputType = outputType;
    }
	protected OutputBase() { }
	[ProtoMember(1)]
	public OutputTypes OutputType { get; protected set; }
	/// <summary>
	/// Only derived classes set this; it stays false unless they do.
	/// </summary>
	[ProtoMember(2)]
	public bool IsEndOfLine { get; protected set; }
}
