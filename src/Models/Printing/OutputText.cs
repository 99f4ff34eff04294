/*
 * Represents one printable piece of text together with its style, height, width, alignment and
 * end-of-line flag. An instance is built with its text, then adjusted through chained setters that
 * each change that instance and return it. CopyOf rebuilds a separate instance with the same
 * settings.
 */
using System;
using System.Collections.Generic;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.Printing
{
    public class OutputText : OutputBase
    {
        /// <summary>
        /// A null text throws at once. Otherwise the instance starts as normal, single-height,
        /// single-width, left-aligned text that ends its line.
        /// </summary>
        public OutputText(string text) : base(OutputTypes.OutputText)
        {
            Text = text ?? throw new ArgumentNullException(nameof(text));
            Style = Styles.Normal;
            Height = Heights.SingleHeight;
            Width = Widths.SingleWidth;
            Alignment = Alignments.Left;
            IsEndOfLine = true;
        }

        public string Text { get; private set; }
        public Styles Style { get; private set; }
        public Heights Height { get; private set; }
        public Widths Width { get; private set; }
        public Alignments Alignment { get; private set; }

        /// <summary>
        /// Each setter changes this instance and returns it, so a call such as
        /// SetStyle(...).SetAlignment(...) works on one object.
        /// </summary>
        public OutputText SetStyle(Styles style)
        {
            Style = style;
            return this;
        }

        public OutputText SetHeight(Heights height)
        {
            Height = height;
            return this;
        }

        public OutputText SetWidths(Widths width)
        {
            Width = width;
            return this;
        }

        public OutputText SetAlignment(Alignments alignment)
        {
            Alignment = alignment;
            return this;
        }

        public OutputText SetIsEndOfLine(bool isEndOfLine)
        {
            IsEndOfLine = isEndOfLine;
            return this;
        }

        public override OutputBase CopyOf()
        {
            // Chains every setter, including SetIsEndOfLine, so the copy keeps the end-of-line
            // flag too.
            return new OutputText(Text)
                        .SetStyle(Style)
                        .SetHeight(Height)
                        .SetWidths(Width)
                        .SetAlignment(Alignment)
                        .SetIsEndOfLine(IsEndOfLine);
        }

        public override string ToString()
        {
            return Text;
        }

        /// <summary>
        /// IsEndOfLine is not yielded here, so two texts that differ only in that flag give the
        /// same components.
        /// </summary>
        protected override IEnumerable<object> GetEqualityComponents()
        {
            yield return Text;
            yield return Style;
            yield return Height;
            yield return Width;
            yield return Alignment;
        }
    }
}
