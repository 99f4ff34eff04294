using Weltetor.Wildcat.Domain.Abstractions.Enums;
using Newtonsoft.Json;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects.Printing;

/// <summary>
/// The class is abstract, so JSON reads it through OutputBaseConverter, which picks the concrete
/// type.
/// </summary>
[JsonConverter(typeof(OutputBaseConverter))]
public abstract class OutputBase : ValueObject<OutputBase>
{
	public OutputBase(OutputTypes outputType)
    {
		this.OutputType = outputType;
    }
	protected OutputBase() { }
	public OutputTypes OutputType { get; protected set; }
	/// <summary>
	/// Only derived classes set this; it stays false unless they do.
	/// </summary>
	public bool IsEndOfLine { get; protected set; }
}
