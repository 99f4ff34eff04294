/*
 * Color constants written as six-digit hex strings with a leading hash sign.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Constants
{
    public class HexColors
    {
        public const string Black = "#000000";

        public const string WeltetorTango = "#f95919";
    }
}
