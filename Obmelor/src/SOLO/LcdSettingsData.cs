/*
 * Presents LCD display settings over configuration entries keyed "1100" to "1106". The "1100"
 * entry supplies read-only firmware details, and the other six back string properties that read
 * and write the entry value directly. CreateData creates all seven entries with empty defaults.
 * ResetToDefaultData does nothing, so a reset leaves the LCD texts as they were. Firmware getters
 * return Resources.NotAvailable when their data is missing or cannot be parsed.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Obmelor.SYLATO;
using Obmelor.Properties;

namespace Obmelor.SOLO
{
    public class LcdSettingsData : ConfigurationModelView
    {
        #region '1.1' Parameters

        private LcdInfoData _lcdInfo; //"1100"
        public String FwReleaseDate
        {
            get
            {
                //release date format: YYYYMMDD
                DateTime result;
                // Only text of exactly eight digits in year, month and day order parses; null,
                // empty or any other form makes TryParseExact return false.
                if (DateTime.TryParseExact(_lcdInfo.FwReleaseDate, "yyyyMMdd", CultureInfo.InvariantCulture,
                                      DateTimeStyles.AssumeLocal, out result))
                {
                    // Formatted with the current culture's short date pattern, so the shown text
                    // varies by locale.
                    return result.ToShortDateString();
                }
                return Resources.NotAvailable;
            }
        }
        public String FwVersion
        {
            get
            {
                String result = _lcdInfo.FwRevision;
                if (!String.IsNullOrEmpty(result))
                {
                    return result;
                }
                // Returned for a null or empty revision.
                return Resources.NotAvailable;
            }
        }

        private LcdSettingsConfigurationData _connectionRow; //"1101"
        public String ConnectionRow
        {
            get { return _connectionRow.Value; }
            // Writes straight to the entry with no length or content check.
            set { _connectionRow.Value = value; }
        }
        
        private LcdSettingsConfigurationData _talkingRow; //"1102"
        public String TalkingRow
        {
            get { return _talkingRow.Value; }
            set { _talkingRow.Value = value; }
        }
        private LcdSettingsConfigurationData _welcomeRow1; //"1103"
        public String WelcomeRow1
        {
            get { return _welcomeRow1.Value; }
            set { _welcomeRow1.Value = value; }
        }
        private LcdSettingsConfigurationData _welcomeRow2; //"1104"
        public String WelcomeRow2
        {
            get { return _welcomeRow2.Value; }
            set { _welcomeRow2.Value = value; }
        }
        private LcdSettingsConfigurationData _welcomeRow3; //"1105"
        public String WelcomeRow3
        {
            get { return _welcomeRow3.Value; }
            set { _welcomeRow3.Value = value; }
        }
        private LcdSettingsConfigurationData _welcomeRow4; //"1106"
        public String WelcomeRow4
        {
            get { return _welcomeRow4.Value; }
            set { _welcomeRow4.Value = value; }
        }
        #endregion

        public LcdSettingsData(IList<ConfigurationData> modelData)
            : base(modelData)
        {
        }

        /// <summary>
        /// Left empty: the LCD texts and firmware entry keep their current values on reset.
        /// </summary>
        public override void ResetToDefaultData()
        {
        }

        protected override void CreateData(params object[] args)
        {
            // The firmware entry uses the LcdInfoData type instead of
            // LcdSettingsConfigurationData, and FwReleaseDate and FwVersion read their values from
            // it.
            CreateAndAddConfigurationEntry(out _lcdInfo, "1100", String.Empty, String.Empty);
            CreateAndAddConfigurationEntry(out _connectionRow, "1101", String.Empty, String.Empty);
            CreateAndAddConfigurationEntry(out _talkingRow, "1102", String.Empty, String.Empty);
            CreateAndAddConfigurationEntry(out _welcomeRow1, "1103", String.Empty, String.Empty);
            CreateAndAddConfigurationEntry(out _welcomeRow2, "1104", String.Empty, String.Empty);
            CreateAndAddConfigurationEntry(out _welcomeRow3, "1105", String.Empty, String.Empty);
            CreateAndAddConfigurationEntry(out _welcomeRow4, "1106", String.Empty, String.Empty);
        }
    }
}
