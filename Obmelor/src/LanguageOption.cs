/*
 * Pairs a language's display name with the UI culture name it maps to, and supplies the fixed set
 * of languages the program offers.
 */
using System.Collections.Generic;
using Obmelor.Properties;

namespace Obmelor
{
    class LanguageOption
    {
        public string Language
        {
            get;
            set;
        }

        public string UICultureName
        {
            get;
            set;
        }

        /// <summary>
        /// The languages the program offers, in display order; English (the neutral culture "")
        /// first.
        /// </summary>
        public static IList<LanguageOption> All()
        {
            // A new list is built on each call, so a caller may change it freely, and the display
            // names are read from Resources at that moment rather than held.
            return new List<LanguageOption>
            {
                new LanguageOption() { Language = Resources.English, UICultureName = "" },
                new LanguageOption() { Language = Resources.German, UICultureName = "de" },
                new LanguageOption() { Language = Resources.Slovenian, UICultureName = "sl" },
                new LanguageOption() { Language = Resources.Spanish, UICultureName = "es" },
                new LanguageOption() { Language = Resources.Italian, UICultureName = "it" },
                new LanguageOption() { Language = Resources.Danish, UICultureName = "da" },
            };
        }
    }
}
