/*
 * Holds one printable element of a print job in a protobuf-serializable form, where OutputType
 * decides which other fields matter. Each constructor fills the fields for one kind of element.
 * One takes text with its style, height, width and alignment. One takes a bare element with only
 * its type and end-of-line flag, and one takes an image given as a string with an optional width
 * ratio. Fields that a constructor does not set stay null.
 */
using ProtoBuf;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects.Printing;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Printing
{
	[ProtoContract]
	public class Output
	{
		public Output(OutputTypes outputType, bool isEndOfLine, string text, Styles style, Heights height, Widths width, Alignments alignment)
		{
			OutputType = outputType;
			IsEndOfLine = isEndOfLine;
			Text = text;
			Style = style;
			Height = height;
			Width = width;
			Alignment = alignment;
		}

		public Output(OutputTypes outputType, bool isEndOfLine)
		{
			OutputType = outputType;
			IsEndOfLine = isEndOfLine;
		}

		public Output(OutputTypes outputType, bool isEndOfLine, string imageAsString, decimal? widthRatio)
		{
			OutputType = outputType;
			IsEndOfLine = isEndOfLine;
			ImageAsString = imageAsString;
			WidthRatio = widthRatio;
		}

		public Output()
		{
			
		}

		[ProtoMember(1)]
		public OutputTypes OutputType { get; set; }
		[ProtoMember(2)]
		public bool IsEndOfLine { get; set; }
		/// <summary>
		/// Text through Alignment are nullable so an image or bare element can leave them out;
		/// Print.ToPrint applies each one only when it has a value.
		/// </summary>
		[ProtoMember(3)]
		public string? Text { get; set; }
		[ProtoMember(4)]
		public Styles? Style { get; set; }
		[ProtoMember(5)]
		public Heights? Height { get; set; }
		[ProtoMember(6)]
		public Widths? Width { get; set; }
		[ProtoMember(7)]
		public Alignments? Alignment { get; set; }

		/// <summary>
		/// These image fields are set only by the image constructor and stay null for text and bare
		/// elements.
		/// </summary>
		[ProtoMember(8)]
		public string? ImageAsString { get; set; }
		[ProtoMember(9)]
		public decimal? WidthRatio { get; set; }
	}
}
