/*
 * Wraps a language code string as a value object that is compared only by Code. The constructor
 * stores any string without checking it, so callers use IsValidCode to test it against
 * SupportedLangugageCodes. The Swedish, English and Norwegian presets, and Create, build instances
 * from that same table.
 */
using Newtonsoft.Json;
using ProtoBuf;
using System.Collections.Generic;

namespace Weltetor.Wildcat.Domain.Abstractions.ValueObjects
{
    /// <summary>
    /// Represents a language code
    /// </summary>
    [ProtoContract]
    public class LanguageCode : ValueObject<LanguageCode>
    {
        [JsonConstructor]
        public LanguageCode(string code)
        {
            Code = code;
        }

        private LanguageCode()
        {
            // Required for proto buffers
        }

        public static LanguageCode Swedish => new LanguageCode(SupportedLangugageCodes.Swedish);

        public static LanguageCode English => new LanguageCode(SupportedLangugageCodes.English);

        public static LanguageCode Norwegian => new LanguageCode(SupportedLangugageCodes.Norwegian);

        /// <summary>
        /// Reports the language code e.g. 'sv-SE'
        /// </summary>
        [ProtoMember(1)]
        public string Code { get; private set; }

        /// <summary>
        /// Maps a country to a language by comparing it against each known CountryCode in turn. SE
        /// and SV both give Swedish, GB gives English and NO gives Norwegian. Any other country
        /// returns defaultLanguageCode exactly as it was passed in.
        /// </summary>
        public static LanguageCode Create(CountryCode countryCode, LanguageCode defaultLanguageCode)
        {
            if (countryCode == CountryCode.SE)
                return Swedish;
            if (countryCode == CountryCode.SV)
                return Swedish;
            if (countryCode == CountryCode.GB)
                return English;
            if (countryCode == CountryCode.NO)
                return Norwegian;
            return defaultLanguageCode;
        }

        public override LanguageCode CopyOf() => new LanguageCode(Code);

        public override string ToString() => Code;

        public bool IsValidCode()
        {
            // A null or blank code is rejected before the supported-codes lookup runs.
            if (!string.IsNullOrWhiteSpace(Code) && SupportedLangugageCodes.HasCode(Code))
                return true;
            return false;
        }

        protected override IEnumerable<object> GetEqualityComponents()
        {
            yield return Code;
        }
    }
}
