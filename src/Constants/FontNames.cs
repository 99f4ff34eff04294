/*
 * String constants naming font variants. Const values are copied into calling assemblies at
 * compile time, so a change here needs those callers rebuilt.
 */
namespace Weltetor.Wildcat.Domain.Abstractions.Constants
{
    public class FontNames
    {
        //Europa Font names
        public const string EuropaBold = "EuropaBold";
        public const string EuropaBoldItalic = "EuropaBoldItalic";
        public const string EuropaLight = "EuropaLight";
        public const string EuropaLightItalic = "EuropaLightItalic";
        public const string EuropaRegular = "EuropaRegular";
        public const string EuropaRegularItalic = "EuropaRegularItalic";
        public const string Arialuni = "Arialuni";
}
}
