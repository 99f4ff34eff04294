using Weltetor.Wildcat.Domain.Abstractions.ValueObjects.Printing;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Printing
{
	/// <summary>
	/// One element of a print job, kept flat. Which fields are set depends on OutputType: text with
	/// its style for text, an image string and ratio for images, and nothing else for new lines and
	/// separators.
	/// </summary>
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

		public OutputTypes OutputType { get; set; }
		public bool IsEndOfLine { get; set; }
		/// <summary>
		/// Null on everything except text elements.
		/// </summary>
		public string? Text { get; set; }
		public Styles? Style { get; set; }
		public Heights? Height { get; set; }
		public Widths? Width { get; set; }
		public Alignments? Alignment { get; set; }

		public string? ImageAsString { get; set; }
		/// <summary>
		/// Set only for images. A null ratio is passed through to SetWidthRatio unchanged.
		/// </summary>
		public decimal? WidthRatio { get; set; }
	}
}
