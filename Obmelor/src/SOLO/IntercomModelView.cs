/*
 * Presents five intercom settings (microphone level, speaker level, line-open time and two mute
 * flags) as typed properties over string-valued configuration entries, so that WinForms controls
 * can bind to them. CreateData creates each entry under a short key with a default string, and
 * only CreateData assigns the backing fields. Integer properties pass a range and a fallback to
 * GetIntProperty and SetIntProperty. Boolean properties store "1" for true and "0" for false.
 * ResetToDefaultData writes the same defaults that CreateData uses, so the two must change
 * together. GetConfigParameterNames lists the entry names in a fixed order for the presenter to
 * collect.
 */
using System.Collections.Generic;
using Obmelor.SYLATO;
using Obmelor.Properties;

namespace Obmelor.SOLO
{
    public class IntercomModelView : ConfigurationModelView
    {
        private SimpleConfigurationData _microphoneLevel;
        private SimpleConfigurationData _speakerLevel;
        private SimpleConfigurationData _lineOpenTime;
        private SimpleConfigurationData _muteRinging;
        private SimpleConfigurationData _muteBeepSound;

        public SimpleConfigurationData GetMicrophoneLevel
        {
            get { return _microphoneLevel; }
        }
        public int MicrophoneLevel
        {
            // Passes the range 0 to 40 and the fallback 15, which is also the default in
            // CreateData and ResetToDefaultData; the designer's microphone track bar also has a
            // maximum of 40.
            get { return GetIntProperty(_microphoneLevel, 0, 40, 15); }
            set { SetIntProperty("MicrophoneLevel", _microphoneLevel, value, 0, 40); }
        }

        public SimpleConfigurationData GetSpeakerLevel
        {
            get { return _speakerLevel; }
        }
        public int SpeakerLevel
        {
            // The range 0 to 20 matches the speaker track bar's maximum of 20, and the fallback 10
            // matches the entry default.
            get { return GetIntProperty(_speakerLevel, 0, 20, 10); }
            set { SetIntProperty("SpeakerLevel", _speakerLevel, value, 0, 20); }
        }

        public SimpleConfigurationData GetLineOpenTime
        {
            get { return _lineOpenTime; }
        }
        public int LineOpenTime
        {
            // The upper bound 10000 matches the Maximum of the bound NumericUpDown, so the control
            // and the setter accept the same range.
            get { return GetIntProperty(_lineOpenTime, 0, 10000, 60); }
            set { SetIntProperty("LineOpenTime", _lineOpenTime, value, 0, 10000); }
        }

        public SimpleConfigurationData GetMuteRinging
        {
            get { return _muteRinging; }
        }
        public bool MuteRinging
        {
            // The entry text "1" reads as true and "0" as false, with false as the fallback,
            // matching the default "0".
            get { return GetSimpleBoolProperty(_muteRinging, "1", "0", false); }
            set { SetSimpleBoolProperty("MuteRinging", _muteRinging, value, "1", "0"); }
        }

        public SimpleConfigurationData GetMuteBeepSound
        {
            get { return _muteBeepSound; }
        }
        public bool MuteBeepSound
        {
            get { return GetSimpleBoolProperty(_muteBeepSound, "1", "0", false); }
            set { SetSimpleBoolProperty("MuteBeepSound", _muteBeepSound, value, "1", "0"); }
        }

        public IntercomModelView(IList<ConfigurationData> modelData)
            : base(modelData, null)
        {
        }

        public override void ResetToDefaultData()
        {
            // These strings must stay equal to the defaults in CreateData and the getter
            // fallbacks, or a reset would differ from a fresh configuration.
            _microphoneLevel.Value = "15";
            _speakerLevel.Value = "10";
            _lineOpenTime.Value = "60";
            _muteRinging.Value = "0"; //false
            _muteBeepSound.Value = "0"; //false
        }

        protected override void CreateData(params object[] args)
        {
            // The keys "MIC", "SPK", "LOT", "MUT" and "BUZ" become the entry names that
            // GetConfigParameterNames returns.
            CreateAndAddConfigurationEntry(out _microphoneLevel, "MIC", "15", "");
            CreateAndAddConfigurationEntry(out _speakerLevel, "SPK", "10", "");
            CreateAndAddConfigurationEntry(out _lineOpenTime, "LOT", "60", "");
            CreateAndAddConfigurationEntry(out _muteRinging, "MUT", "0", "");
            CreateAndAddConfigurationEntry(out _muteBeepSound, "BUZ", "0", "");
        }
        /// <summary>
        /// Raises a change notification for "SelfUpdatingClockEnabled" so that bound controls
        /// re-read it; IntercomPresenter calls this when the model reports a "UDC" change.
        /// </summary>
        internal void RefreshButtons()
        {
            OnPropertyChanged("SelfUpdatingClockEnabled"); 
        }

        /// <summary>
        /// Ignores args and returns the five names in declaration order.
        /// </summary>
        public override IEnumerable<string> GetConfigParameterNames(params object[] args)
        {
            List<string> ret = new List<string>();
            ret.Add(_microphoneLevel.Name);
            ret.Add(_speakerLevel.Name);
            ret.Add(_lineOpenTime.Name);
            ret.Add(_muteRinging.Name);
            ret.Add(_muteBeepSound.Name);

            return ret;
        }
    }
}
