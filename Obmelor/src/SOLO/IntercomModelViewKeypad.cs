/*
 * Keypad intercom view-model over the device configuration data. It exposes five device-wide
 * settings as typed properties backed by SimpleConfigurationData entries, a list of numbered
 * keypad groups, and optional LCD settings. CreateData reads its args as group count, LCD-support
 * flag and USB-connection flag, and builds the entries in that order. The presenter calls
 * ResetKeypadGroups before copying file data, and GetConfigParameterNames lists the device names
 * followed by those of the groups in a requested index range.
 */
using Obmelor.SYLATO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Obmelor.SOLO
{
    public class IntercomModelViewKeypad : ConfigurationModelView
    {
        #region Variables and Properties

        private LcdSettingsData _lcdSettings = null;
        public LcdSettingsData LcdSettingsData { get { return _lcdSettings; } }

        private BindingList<IntercomKeypadGroup> _groups = new BindingList<IntercomKeypadGroup>();

        private SimpleConfigurationData _microphoneLevel = null;
        public ConfigurationData MicrophoneLevelCfg { get { return _microphoneLevel; } }
        public int MicrophoneLevel
        {
            // The arguments give the range 0–40 and the value 15, which matches the "MIC" default
            // written in CreateData.
            get { return GetIntProperty(_microphoneLevel, 0, 40, 15); }
            set { SetIntProperty("MicrophoneLevel", _microphoneLevel, value, 0, 40); }
        }

        private SimpleConfigurationData _speakerLevel = null;
        public ConfigurationData SpeakerLevelCfg { get { return _speakerLevel; } }
        public int SpeakerLevel
        {
            get { return GetIntProperty(_speakerLevel, 0, 20, 10); }
            set { SetIntProperty("SpeakerLevel", _speakerLevel, value, 0, 20); }
        }

        private SimpleConfigurationData _lineOpenTime = null;
        public ConfigurationData LineOpenTimeCfg { get { return _lineOpenTime; } }
        public int LineOpenTime
        {
            get { return GetIntProperty(_lineOpenTime, 0, 10000, 60); }
            set { SetIntProperty("LineOpenTime", _lineOpenTime, value, 0, 10000); }
        }

        private SimpleConfigurationData _muteRinging = null;
        public ConfigurationData MuteRingingCfg { get { return _muteRinging; } }
        public bool MuteRinging
        {
            // The flag is stored as the string "1" for true and "0" for false.
            get { return GetSimpleBoolProperty(_muteRinging, "1", "0"); }
            set { SetSimpleBoolProperty("MuteRinging", _muteRinging, value, "1", "0"); }
        }

        private SimpleConfigurationData _muteBeepSound = null;
        public ConfigurationData MuteBeepSoundCfg { get { return _muteBeepSound; } }
        public bool MuteBeepSound
        {
            get { return GetSimpleBoolProperty(_muteBeepSound, "1", "0"); }
            set { SetSimpleBoolProperty("MuteBeepSound", _muteBeepSound, value, "1", "0"); }
        }

        public IBindingList Groups { get { return _groups; } }

        #endregion Variables and Properties

        #region Initialize and data create

        public IntercomModelViewKeypad(IList<ConfigurationData> modelData, int intrGroups, bool lcdSupport, bool usbConnection)
            : base(modelData, intrGroups, lcdSupport, usbConnection)
        {
        }

        /// <summary>
        /// These values must stay equal to the initial values passed in CreateData, or a reset and
        /// a freshly created configuration would differ.
        /// </summary>
        public override void ResetToDefaultData()
        {
            // Set default values for the device parameters
            _microphoneLevel.Value = "15";
            _speakerLevel.Value = "10";
            _lineOpenTime.Value = "60";
            _muteRinging.Value = "0";
            _muteBeepSound.Value = "0";

            // Reset keypad groups data
            ResetKeypadGroups();
        }

        protected override void CreateData(params object[] args)
        {
            int intrGroups = (int)args[0];
            // LCD settings are created only when both LCD support and a USB connection are set,
            // while each group receives the LCD-support flag alone.
            bool showLcdSettings = ((bool)args[1] && (bool)args[2]);

            this.CreateAndAddConfigurationEntry<SimpleConfigurationData>(out _microphoneLevel, "MIC", "15");
            this.CreateAndAddConfigurationEntry<SimpleConfigurationData>(out _speakerLevel, "SPK", "10");
            this.CreateAndAddConfigurationEntry<SimpleConfigurationData>(out _lineOpenTime, "LOT", "60");
            this.CreateAndAddConfigurationEntry<SimpleConfigurationData>(out _muteRinging, "MUT", "0");
            this.CreateAndAddConfigurationEntry<SimpleConfigurationData>(out _muteBeepSound, "BUZ", "0");

            // Create only needed number of intercom groups
            for (int intr = 0; intr < intrGroups; intr++)
                _groups.Add(new IntercomKeypadGroup(_modelData, intr + 1, (bool)args[1]));

            if (showLcdSettings)
                _lcdSettings = new LcdSettingsData(_modelData);
        }

        #endregion Initialize and data create

        #region ConfigurationData method overrides

        public override System.Collections.Generic.IEnumerable<string> GetConfigParameterNames(params object[] args)
        {
            List<string> configNames = new List<string>();

            // The range is inclusive: for start 2 and last 4, Enumerable.Range(2, 3) yields 2, 3
            // and 4.
            int startIndx = (int)args[0];
            int lastIndx = (int)args[1];

            // Device
            configNames.Add(_microphoneLevel.Name);
            configNames.Add(_speakerLevel.Name);
            configNames.Add(_lineOpenTime.Name);
            configNames.Add(_muteRinging.Name);
            configNames.Add(_muteBeepSound.Name);

            // Keypad groups
            var indxs = Enumerable.Range(startIndx, lastIndx - startIndx + 1);
            foreach (int indx in indxs)
            {
                // A group is identified by the name of its first call-number entry, so index 3
                // selects the group whose entry is named "KPA3". An index with no such group is
                // skipped.
                var group = _groups.SingleOrDefault(x => x.CallNumber1Cfg.Name.Equals(string.Format("KPA{0}", indx)));
                if (group != null)
                    configNames.AddRange(group.GetConfigParameterNames());
            }

            return configNames;
        }
        #endregion ConfigurationData method overrides

        #region Methods

        public void ResetKeypadGroups()
        {
            foreach (var group in _groups)
                group.ResetToDefaultData();
        }

        #endregion Methods
    }
}
