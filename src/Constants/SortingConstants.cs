/*
 * Sort direction tokens and a default column name, kept as static readonly strings that are read
 * at run time.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Constants
{
    public class SortingConstants
    {
        public static readonly string AscendingOrder = "asc";

        public static readonly string DescendingOrder = "desc";

        public static readonly string DefaultColumn = "Created";
    }
}
