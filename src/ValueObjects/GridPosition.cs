using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects
{
    /// <summary>
    /// Represents a position in a grid
    /// </summary>
    [ProtoContract]
    public class GridPosition : ValueObject<GridPosition>
    {
        /// <summary>
        /// Both row and column are zero based, so 0 is valid and only negatives are rejected.
        /// </summary>
        public GridPosition(int row, int column)
        {
            // The message string is passed as the parameter name of the exception.
            if (row < 0) throw new ArgumentOutOfRangeException("row cannot be less than zero");
            if (column < 0) throw new ArgumentOutOfRangeException("column cannot be less than zero");
            Row = row;
            Column = column;
        }

        private GridPosition()
        {
            // Required for proto buffers
        }

        /// <summary>
        /// Report a row number.<br />
        /// Value represents zero based value.
        /// </summary>
        [ProtoMember(1)]
        public int Row { get; private set; }

        /// <summary>
        /// Report a column number.<br />
        /// Value represents zero based value.
        /// </summary>
        [ProtoMember(2)]
        public int Column { get; private set; }

        /// <summary>
        /// Copying goes back through the validating constructor, so a deserialized negative value
        /// would throw here.
        /// </summary>
        public override GridPosition CopyOf() => new GridPosition(Row, Column);

        protected override IEnumerable<object> GetEqualityComponents()
        {
            yield return Row;
            yield return Column;
        }
    }
}
