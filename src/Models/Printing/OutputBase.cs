/*
 * Receipt output elements are modelled as value objects. The base holds an output type and an
 * end-of-line flag, and two concrete elements extend it: a line break and a fixed separator line.
 * Each concrete element sets the flag in its constructor and copies itself by building a new
 * instance. Each also compares by type and flag alone.
 */
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using System.Collections.Generic;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.Printing
{
    public abstract class OutputBase : ValueObject<OutputBase>
    {
        public OutputBase(OutputTypes outputType)
        {
            OutPutType = outputType;
        }

        /// <summary>
        /// Set only by the base constructor, so an element's type cannot change after creation.
        /// </summary>
        public OutputTypes OutPutType { get; private set; }

        /// <summary>
        /// Stays false unless a subclass constructor sets it.
        /// </summary>
        public bool IsEndOfLine { get; protected set; }
    }

    public class OutputNewLine : OutputBase
    {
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
            // A new line contributes no text of its own.
            return string.Empty;
        }

        protected override IEnumerable<object> GetEqualityComponents()
        {
            // The output type keeps a new line apart from a separator; any two new lines are equal.
            yield return OutPutType;
            yield return IsEndOfLine;
        }
    }

    public class OutputSeparator : OutputBase
    {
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
            // Renders as a fixed row of dashes, independent of any state.
            return "--------------------";
        }

        protected override IEnumerable<object> GetEqualityComponents()
        {
            // Because both new lines and separators always set the flag, the output type alone
            // separates the two kinds here.
            yield return OutPutType;
            yield return IsEndOfLine;
        }
    }
}
