/*
 * Turns device identifiers into display names and holds alternate catalogue names for each device.
 * GenerateDisplayNameIfNeccessary maps the four parsed Z4 codes to their ZEUS4 display names and
 * passes any other text through unchanged; null or empty input gives null. The public constants
 * are the shared spellings of device names. The two private dictionaries key their alternate names
 * by those display-name constants, so lookups must use exactly the same spelling.
 */
using System;
using System.Collections.Generic;

namespace Obmelor.Utilities
{
    public class DeviceNameUtils
    {
        /// <summary>
        /// Holds display names, not the parsed Z4 codes. SYLATO2_PLUS is left out even though it has a
        /// market name.
        /// </summary>
        public static string[] AllDevices = new string[]
            {
                SYLATO1, SYLATO2, SYLATO2_EXIO, WIGI,
                SOLO, SOLO_KP, SOLO_KEYPAD, SOLO_KEYPAD_LCD, SOLO_KP_LCD, SOLO_KOCOM, SOLO_KC, 
                TMC1, WLOCK,
                ZEUS_MC, ZEUS_VD, ZEUS_MC_LITE, ZEUS_VD_LITE
            };

        /// <summary>
        /// Parsed codes are matched by exact, case-sensitive comparison, so "z4mc" is not
        /// recognized and is returned as given.
        /// </summary>
        private const string Z4_MC_PARSED = "Z4MC";
        private const string Z4_VD_PARSED = "Z4VD";
        private const string Z4_MC_LITE_PARSED = "Z4LMC";
        private const string Z4_VD_LITE_PARSED = "Z4LVD";
        private const string Z4L_PARSED = "Z4L";
        public const string SYLATO1 = "SYLATO1";
        public const string WIGI = "WIGI";
        public const string SYLATO2 = "SYLATO2";
        public const string SOLO = "SOLO";
        /// <summary>
        /// The hyphenated and the spaced spellings of the same keypad model are separate constants,
        /// and both appear in AllDevices.
        /// </summary>
        public const string SOLO_KP = "SOLO-KP";
        public const string SOLO_KP_LCD = "SOLO-KP LCD";
        public const string SOLO_KEYPAD = "SOLO KP";
        public const string SOLO_KEYPAD_LCD = "SOLO KP LCD";
        public const string SOLO_KOCOM = "SOLO-KC";
        public const string SOLO_KC = "SOLO KC";
        public const string TMC1 = "TMC1";
        public const string SYLATO2_PLUS = "SYLATO2 Plus";
        public const string SYLATO2_EXIO = "SYLATO2-EXIO";
        public const string WLOCK = "WLOCK";
        public const string ZEUS_MC = "ZEUS4 MC";
        public const string ZEUS_VD = "ZEUS4 VD";
        public const string ZEUS_MC_LITE = "ZEUS4 MC Lite";
        public const string ZEUS_VD_LITE = "ZEUS4 VD Lite";

        public const string SOLO_SMART = "M21SAGSMI(K)";
        public const string SOLO_KP_SMART = "M21SAGSMIKMU";

        public const string SYLATO1_ICE = "EIS ENTRY-RX";
        public const string WIGI_ICE = "EIS ENTRY-CR";
        public const string SOLO_ICE = "EIS-1, EIS-2, EIS-4, EIS-R";
        public const string TMC1_ICE = "EIS ENTRY-TMP1";
        public const string SYLATO2_PLUS_ICE = "EIS ENTRY-CONTROLLER";
        public const string SYLATO2_EXIO_ICE = "EIS ENTRY-CONTROLLER EXIO";
        public const string WLOCK_ICE = "EIS ENTRY-LOCK";
        public const string SOLO_KP_ICE = "EIS-40";
        public const string SOLO_KP_LCD_ICE = "EIS-LCD";

        /// <summary>
        /// Both keypad spellings map to the same smart code, M21SAGSMIKMU; any other display name
        /// has no entry.
        /// </summary>
        private static readonly Dictionary<string, string> SmartDevices = new Dictionary<string, string>
            {
                { SOLO_KP, SOLO_KP_SMART }, { SOLO_KEYPAD, SOLO_KP_SMART }, { SOLO, SOLO_SMART }
            };

        /// <summary>
        /// Uses the default case-sensitive key comparison; SOLO_KP_LCD has an entry, but its spaced
        /// twin SOLO_KEYPAD_LCD does not.
        /// </summary>
        private static readonly Dictionary<string, string> IceWareDevices = new Dictionary<string, string>
            {
                { SYLATO2_PLUS, SYLATO2_PLUS_ICE }, { SYLATO2_EXIO, SYLATO2_EXIO_ICE }, { SYLATO1, SYLATO1_ICE }, { WIGI, WIGI_ICE }, { SOLO, SOLO_ICE }, { WLOCK, WLOCK_ICE }, { SOLO_KEYPAD, SOLO_KP_ICE }, { SOLO_KP, SOLO_KP_ICE }, { SOLO_KP_LCD, SOLO_KP_LCD_ICE }
            };

        /// <summary>
        /// For example, "Z4LMC" becomes "ZEUS4 MC Lite", "SYLATO1" comes back unchanged, and ""
        /// gives null.
        /// </summary>
        public static string GenerateDisplayNameIfNeccessary(string name)
        {
            if (!string.IsNullOrEmpty(name))
            {
                if (name.Equals(Z4_MC_PARSED))
                {
                    return ZEUS_MC;
                }
                if (name.Equals(Z4_VD_PARSED))
                {
                    return ZEUS_VD;
                }
                if (name.Equals(Z4_MC_LITE_PARSED))
                {
                    return ZEUS_MC_LITE;
                }
                if (name.Equals(Z4_VD_LITE_PARSED))
                {
                    return ZEUS_VD_LITE;
                }
                // Names that are already display names, or are unknown, are returned unchanged
                // rather than rejected.
                return name;
            }
            return null;
        }
    }
}
