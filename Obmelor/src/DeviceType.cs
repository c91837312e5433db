/*
 * Describes what a device can do: counts of clips, PIN codes, SPIN codes, intercom groups and
 * buttons, the firmware model and feature flags. The values come from fixed numbers, from a list
 * of ConfigurationData entries, or from a raw text dump scanned with regular expressions. The list
 * and text constructors parse the revision into a Version to choose the firmware model and the
 * SPIN-code format. Most counts are the highest number found after a prefix such as CLP or KPB.
 * Equals compares type name, PIN count and clip count.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Linq;

namespace Obmelor
{
    public class DeviceType
    {
        #region Constants
        private const int OLD_FW_MODEL = 0;
        private const int NEW_FW_MODEL = 1;
        #endregion
        
        #region Properties
        /// <summary>
        /// Boundary between the two firmware models: revisions below 2.0.2 map to OLD_FW_MODEL.
        /// </summary>
        private static Version LIMIT_VERSION = new Version("2.0.2");
        public string TypeName { get; set; }
        /// <summary>
        /// The firmware version the type was read for, from the device or a file; null for a type
        /// chosen offline.
        /// </summary>
        public string Revision { get; private set; }
        public bool RemoteType { get; private set; }
        public int FwModelType { get; set; }
        public int ClipsCount { get; set; }
        public int PinsCount { get; set; }
        public int IntercomButtons { get; set; }
        public int IntercomGroups { get; set; }
        public int SPinCodesCount { get; set; }
        public bool SupportsTemp { get; set; }
        public bool SupportsScs { get; set; }
        public bool SupportsHolidays { get; set; }
        public bool HasNewSoloSpinCodes { get; set; }
		public bool PinCodeTypeNotif { get; set; }
		public bool SupportsTimer { get; set; }
        public string[] ConnectedModules { get; set; }
        #endregion

        #region Private Methods

        /// <summary>
        /// Version comparison includes missing parts, so "2.0" compares below "2.0.2" and gives 0,
        /// while "2.0.2" and "2.1" give 1.
        /// </summary>
        private int GetFwModelType(Version v)
        {
            if (v.CompareTo(LIMIT_VERSION) < 0)
                return OLD_FW_MODEL;
            return NEW_FW_MODEL;
        }
        private int GetMaxParameter(string data, string pattern)
        {
            List<int> lstValues = new List<int>();
            foreach (Match m in Regex.Matches(data, pattern, RegexOptions.IgnoreCase))
                lstValues.Add(int.Parse(m.Value));
            return lstValues.Max();
        }
        /// <summary>
        /// Scans entry names and keeps the largest number the pattern captures, e.g. names CLP1,
        /// CLP12, CLP3 give 12. Returns 0 when no name matches or none parses as an int.
        /// </summary>
        private int GetMaxParameterByConfigDataName(List<ConfigurationData> configData, string pattern)
        {
            List<int> lstValues = new List<int>();
            int value = 0;
            foreach (ConfigurationData data in configData)
            {
                Match m = Regex.Match(data.Name, pattern);
                if (m.Success && int.TryParse(m.Value, out value))
                    lstValues.Add(value);
            }
            if (lstValues.Count <= 0)
                return 0;
            return lstValues.Max();
        }
        /// <summary>
        /// Counts entries whose non-null name matches the pattern, rather than taking a maximum.
        /// </summary>
        private int GetParametersCount(IList<ConfigurationData> data, string namePattern)
        {
            return data.Count(x => x.Name != null && Regex.IsMatch(x.Name, namePattern));
        }
        /// <summary>
        /// Max on an empty list throws, and int.Parse throws on a number too large for int. Both
        /// cases land in the catch and leave ClipsCount at 0. Example: "CLP1=..;CLP50=.." gives 50.
        /// </summary>
        private void SetClipsCountValue(string data)
        {
            try
            {
                List<int> lstValues = new List<int>();
                foreach (Match m in Regex.Matches(data, @"(?<=CLP)[\d]+", RegexOptions.IgnoreCase))
                    lstValues.Add(int.Parse(m.Value));
                ClipsCount = lstValues.Max();
            }
            catch (Exception)
            {
                ClipsCount = 0;
            }
        }
        private void SetSPinCodesCountValue(string data, bool remote)
        {
            try
            {
                List<int> lstValues = new List<int>();
                // The lookbehind needs SPIN followed by a colon or any one other character before
                // the digits, so "SPIN:12" yields 12.
                foreach (Match m in Regex.Matches(data, @"(?<=SPIN(:|.))\d+", RegexOptions.IgnoreCase))
                    lstValues.Add(int.Parse(m.Value));
                SPinCodesCount = lstValues.Max();
            }
            catch (Exception)
            {
                SPinCodesCount = 0;
            }
        }
        /// <summary>
        /// Only the first PIN1 entry standing directly after a semicolon is checked, up to the next
        /// semicolon. The leading ';' keeps ";SPIN1=" from matching. A comma in its value marks the
        /// notification format. Without a match the flag is left as it was.
        /// </summary>
        private void SetPinCodesType(string data, bool remote)
        {
            Match mPinCodeType = Regex.Match(data, @"(?<=;)PIN1=.*?(?=;)");
            if (mPinCodeType.Success)
            {
                if (mPinCodeType.Value.Contains(','))
                    PinCodeTypeNotif = true;
            }
        }
        private void SetPinCodesCountValue(string data, bool remote)
        {
            try
            {
                List<int> lstValues = new List<int>();
                foreach (Match m in Regex.Matches(data, @"(?<=PIN)[\d]+", RegexOptions.IgnoreCase))
                    lstValues.Add(int.Parse(m.Value));
                int count = lstValues.Max();
                // Remote devices are capped at 20 PIN codes, e.g. a highest PIN35 gives 20 while
                // PIN12 gives 12.
                PinsCount = remote && count > 20 ? 20 : count;
            }
            catch (Exception)
            {
                PinsCount = 0;
            }
        }
        /// <summary>
        /// Both markers are matched case-sensitively. Modules are read only when SCS support is
        /// reported.
        /// </summary>
        private void SetSupportedModules(string data)
        {
            if (data.Contains("SCS Support:YES"))
            {
                SupportsScs = true;
                // Takes each single letter A to D that appears after "EXIO:" on the same line,
                // e.g. "EXIO:A,C" gives ["A","C"]. If there are none, ConnectedModules keeps its
                // previous value.
                string pattern = @"(?<=EXIO:.*)[ABCD](?=.*)";
                MatchCollection matches = Regex.Matches(data, pattern);
                if (matches.Count > 0)
                    ConnectedModules = matches.Cast<Match>().Select(m => m.Value).ToArray();
            }
            if (data.Contains("TIMER:YES"))
            {
                SupportsTimer = true;
            }
        }
        private void SetIntercomGroups(string data)
        {
            try
            {
                List<int> lstValues = new List<int>();
                foreach (Match m in Regex.Matches(data, @"(?<=KPB)[\d]+", RegexOptions.IgnoreCase))
                    lstValues.Add(int.Parse(m.Value));
                IntercomGroups = lstValues.Max();
            }
            catch (Exception)
            {
                IntercomGroups = 0;
            }
        }
        /// <summary>
        /// Three sources are tried in order: a fixed 4 for remote devices or no data, then an
        /// explicit BUTT:n value, then a count of button entries.
        /// </summary>
        private void SetIntercomButtons(bool remote, string data = "")
        {
            if (data == "" | remote)//first scenario
            {
                IntercomButtons = 4;
                return;
            }
            Match m = Regex.Match(data, @"(?<=.*BUTT:)[\d]+(?=.*)");
            if (m.Success)
            {
                IntercomButtons = int.Parse(m.Value);
                return;
            }
            // Counts each capital letter directly followed by TN1, so "ATN1" and "BTN1" give 2.
            IntercomButtons = Regex.Matches(data, @"[A-Z](?=TN1)").Count; // third scenario
        }

        #endregion
        //Constructor from confdata.
        public DeviceType(List<ConfigurationData> data, string typeName, string revision, bool supportsTemp=false)
        {
            TypeName = typeName;
            Revision = revision;

            // An unparsable or null revision leaves FwModelType at 0 and HasNewSoloSpinCodes
            // false.
            Version v = null;
            Version.TryParse(revision, out v);
            if (v != null)
            {
                FwModelType = GetFwModelType(v);
                // SPIN codes use the newer format from firmware 3.5.1 onward.
                HasNewSoloSpinCodes = v.CompareTo(new Version("3.5.1")) >= 0;
            }

            // With no entries, only name, revision and the firmware-derived values are set.
            if (data == null)
                return;

            ClipsCount = GetMaxParameterByConfigDataName(data, @"(?<=CLP)[\d]+");
            PinsCount = GetMaxParameterByConfigDataName(data, @"(?<=PIN)[\d]+");
            SPinCodesCount = GetMaxParameterByConfigDataName(data, @"(?<=SPIN)[\d]+");
            IntercomGroups = GetMaxParameterByConfigDataName(data, @"(?<=KPB)[\d]+");
            // A button counts only when a name starts with a capital letter followed by TN1.
            IntercomButtons = GetParametersCount(data, @"^[A-Z](?=TN1)");
            // The notification format is detected from any PinCodeData entry that has a non-empty
            // NotificationEnabled value.
            PinCodeTypeNotif = data.Any(x => x is PinCodeData && !string.IsNullOrEmpty((x as PinCodeData).NotificationEnabled));
            SupportsTemp = data.Exists(x => x.Name.Equals("TOA"));
            SupportsScs = data.Exists(x => x is ExtendedValuesConfigurationData);
            SupportsHolidays = data.Exists(x => x.Name.Equals("T1HOL"));
            SupportsTimer = data.Exists(x => x.Name.Equals("T1EN"));

            // The entry list does not say which SCS modules are attached, so all four are offered.
            if (SupportsScs)
                ConnectedModules = new[] { "A", "B", "C", "D" };
        }
        // Constructor for a solo model's default capabilities.
        public DeviceType(int pins, int spins, int clips)
        {
            PinsCount = pins;
            SPinCodesCount = spins;
            ClipsCount = clips;
            // With no data, SetIntercomButtons always gives 4.
            SetIntercomButtons(false);
        }
        //Constructor for sylato.
        public DeviceType(int pins, int clips, int intercomGroups, int fwType, bool supportsTemp = false)
        {
            FwModelType = fwType;
            ClipsCount = clips;
            PinsCount = pins;
            IntercomGroups = intercomGroups;
            SupportsTemp = supportsTemp;
        }
        // Constructor for sylato.
        public DeviceType(int pins, int spins, int clips, int intercomGroups, int fwType, bool supportsTimer, bool supportsTemp = false, bool showAllModules = false)
        {
            FwModelType = fwType;
            ClipsCount = clips;
            PinsCount = pins;
            SPinCodesCount = spins;
            IntercomGroups = intercomGroups;
            SupportsTemp = supportsTemp;
            SupportsTimer = supportsTimer;
            if (showAllModules)
            {
                ConnectedModules = new[] { "A", "B", "C", "D" };
            }
        }
        //Constructor for solos
        public DeviceType(int pins, int clips, bool remote, int fwType, string[] supportedModules, bool supportsTemp = false)
        {
            FwModelType = fwType;
            ClipsCount = clips;
            PinsCount = pins;
            ConnectedModules = supportedModules;
            // No data is passed, so IntercomButtons is 4 whatever remote is.
            SetIntercomButtons(remote);
            SupportsTemp = supportsTemp;
        }
        //Constructor for solos
        public DeviceType(int pins, int spins, int clips, bool remote, int fwType, bool supportsTemp = false)
        {
            FwModelType = fwType;
            ClipsCount = clips;
            PinsCount = pins;
            SPinCodesCount = spins;
            SetIntercomButtons(remote);
            SupportsTemp = supportsTemp;
        }
        public DeviceType(string typeName, string revision, string data, bool remote, bool supportsTemp = false)
        {
            TypeName = typeName;
            Revision = revision;

            Version v = null;
            Version.TryParse(revision, out v);

            if (data != null)
            {
                // RemoteType and all text-derived values are set only when data is present.
                // RemoteType also drives the 20-PIN cap in SetPinCodesCountValue.
                RemoteType = remote;
                SetClipsCountValue(data);
                SetPinCodesCountValue(data, remote);
                SetPinCodesType(data, remote);
                SetSPinCodesCountValue(data, remote);
                SetIntercomGroups(data);
                SetIntercomButtons(remote, data);
                SupportsHolidays = data.Contains("T1HOL");
                SupportsTemp = supportsTemp;
                SetSupportedModules(data);
            }
            
            // The firmware fields are filled even when data is null.
            if(v != null)
            {
                FwModelType = GetFwModelType(v);
                HasNewSoloSpinCodes = v.CompareTo(new Version("3.5.1")) >= 0;
            }
            
        }

        /// <summary>
        /// Overloads rather than overrides object.Equals. A null t or a null TypeName ends in the
        /// catch and returns false, so the result is true only when name, PIN count and clip count
        /// all match.
        /// </summary>
        public bool Equals(DeviceType t)
        {
            bool areEqual = false;
            try
            {
                if (t != null & t.TypeName.Equals(TypeName))
                {
                    if (t.PinsCount.Equals(PinsCount))
                    {
                        if (t.ClipsCount.Equals(ClipsCount))
                            areEqual = true;
                    }
                }
            }
            catch (Exception)
            {
            }
            return areEqual;
        }
    }
}
