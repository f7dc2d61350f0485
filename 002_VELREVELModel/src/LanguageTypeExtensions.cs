/*
 * Translates LanguageType values to and from the other forms used elsewhere: ISO two-letter codes,
 * native language names, list positions and installer language codes. Every conversion is a switch
 * with a discard arm, so unrecognized input yields English or its code instead of throwing,
 * including null strings and LanguageType.Count.
 */
namespace BI.Model
{
    public static class LanguageTypeExtensions
    {
        private const string GERMAN_ISO_TWO_LETTER = "de";
        private const string ENGLISH_ISO_TWO_LETTER = "en";
        private const string SPANISH_ISO_TWO_LETTER = "es";
        private const string FRENCH_ISO_TWO_LETTER = "fr";
        private const string DUTCH_ISO_TWO_LETTER = "nl";
        private const string PORTUGESE_ISO_TWO_LETTER = "pt";
        private const string JAPANESE_ISO_TWO_LETTER = "ja";

        /// <summary>
        /// Round-trips with ISOTwoLetterStringToLanguageType for the seven named languages: German
        /// gives "de", and "de" gives German back.
        /// </summary>
        public static string LanguageTypeToISOTwoLetterString(this LanguageType languageType)
        {
            return languageType switch
            {
                LanguageType.German => GERMAN_ISO_TWO_LETTER,
                LanguageType.English => ENGLISH_ISO_TWO_LETTER,
                LanguageType.Spanish => SPANISH_ISO_TWO_LETTER,
                LanguageType.French => FRENCH_ISO_TWO_LETTER,
                LanguageType.Dutch => DUTCH_ISO_TWO_LETTER,
                LanguageType.Portugese => PORTUGESE_ISO_TWO_LETTER,
                LanguageType.Japanese => JAPANESE_ISO_TWO_LETTER,
                _ => ENGLISH_ISO_TWO_LETTER
            };
        }

        /// <summary>
        /// Not an extension method, unlike its neighbours. Matching is exact and case-sensitive, so
        /// "DE" or "de-DE" falls through to English.
        /// </summary>
        public static LanguageType ISOTwoLetterStringToLanguageType(string twoLetterLanguageName)
        {
            return twoLetterLanguageName switch
            {
                GERMAN_ISO_TWO_LETTER => LanguageType.German,
                ENGLISH_ISO_TWO_LETTER => LanguageType.English,
                SPANISH_ISO_TWO_LETTER => LanguageType.Spanish,
                FRENCH_ISO_TWO_LETTER => LanguageType.French,
                DUTCH_ISO_TWO_LETTER => LanguageType.Dutch,
                PORTUGESE_ISO_TWO_LETTER => LanguageType.Portugese,
                JAPANESE_ISO_TWO_LETTER => LanguageType.Japanese,
                _ => LanguageType.English
            };
        }

        /// <summary>
        /// Expects each language's name as written in that language; "German" or "deutsch" is not
        /// matched and yields English.
        /// </summary>
        public static LanguageType StringToLangugeType(this string language)
        {
            return language switch
            {
                "English" => LanguageType.English,
                "Français" => LanguageType.French,
                "Deutsch" => LanguageType.German,
                "Español" => LanguageType.Spanish,
                "Nederlands" => LanguageType.Dutch,
                "Português" => LanguageType.Portugese,
                "日本語" => LanguageType.Japanese,
                _ => LanguageType.English
            };
        }

        /// <summary>
        /// Positions follow the native-name order of StringToLangugeType, not the enum's
        /// declaration order: index 0 is English although German is the enum's first member.
        /// Negative or out-of-range indices give English.
        /// </summary>
        public static LanguageType IndexToLanguageType(int index)
        {
            return index switch
            {
                0 => LanguageType.English,
                1 => LanguageType.French,
                2 => LanguageType.German,
                3 => LanguageType.Spanish,
                4 => LanguageType.Dutch,
                5 => LanguageType.Portugese,
                6 => LanguageType.Japanese,
                _ => LanguageType.English
            };
        }

        /// <summary>
        /// Dutch and Portugese have no entry of their own and reach the discard arm, so they get
        /// the same code as English.
        /// </summary>
        public static string LangugeTypeToAdvancedInstallerLanguageCode(LanguageType type)
        {
            return type switch
            {
                LanguageType.English => "1033",
                LanguageType.French => "1036",
                LanguageType.German => "1031",
                LanguageType.Spanish => "3082",
                LanguageType.Japanese => "1041",
                _ => "1033"
            };
        }
    }
}
