/*
 * View models that turn device configuration parameters into bindable properties. Each class
 * builds its entries in CreateData, registering each one through CreateAndAddConfigurationEntry
 * under a short parameter name, and its property setters call the base helpers with the property's
 * own name. A choice property pairs one registered entry with a list of options that share its
 * parameter name, and the entry starts at the first option's value. GeneralModelView covers
 * reporting, phone, audio level and identifier settings, and the fullModel and mcModel flags
 * decide which entries exist. ZeusInputSettingsViewModel builds one caller ID choice with an
 * option per input.
 */
using System;

using System.Collections.Generic;
using System.ComponentModel;
using Obmelor.SYLATO;
using Obmelor.Properties;
using System.Linq;


namespace Obmelor.ZEUS
{
    /// <summary>
    /// Settings whose entries depend on two flags: fullModel gives four input identifiers instead
    /// of two, and mcModel adds the GPR, DRC, LAN and OPR entries. Its properties read fields that
    /// CreateData assigns.
    /// </summary>
    public class GeneralModelView : ConfigurationModelView
    {
        /// <summary>
        /// Each option list holds the selectable values, and the single field next to it is the
        /// entry that is actually registered with the model.
        /// </summary>
        private List<SimpleConfigurationData> _alarmReportingModes;
        private SimpleConfigurationData _alarmReportingMode;

        private List<SimpleConfigurationData> _smsTekstModes;
        private SimpleConfigurationData _smsTekstMode;

        private SimpleConfigurationData _phoneNumberPrimary;

        /// <summary>
        /// _commonInputModes and _dtmfControlOptions, along with _gsmPriorityMode, _dtmfEnabled,
        /// _lan and _outGoingPrefix, are assigned only when mcModel is true. Otherwise they stay
        /// null.
        /// </summary>
        private List<SimpleConfigurationData> _commonInputModes;
        private SimpleConfigurationData _gsmPriorityMode;

        private List<SimpleConfigurationData> _dtmfControlOptions;
        private SimpleConfigurationData _dtmfEnabled;

        private SimpleConfigurationData _phoneNumberSecondary;

        private SimpleConfigurationData _maxResendsOnFailure;

        private SimpleConfigurationData _alarmPeriodicConnection;

        private SimpleConfigurationData _lan;

        private SimpleConfigurationData _outGoingPrefix;

        private SimpleConfigurationData _lineOpenTime;
        private SimpleConfigurationData _networkFixation;
        private SimpleConfigurationData _microphoneLevel;
        private SimpleConfigurationData _speakerLevel;
        private SimpleConfigurationData _alarmMicrophoneLevel;
        private SimpleConfigurationData _alarmSpeakerLevel;

        /// <summary>
        /// Input identifier entries "#1" upward, kept in order so that index 0 is Input1ID. The
        /// field is initialized here, so ResetToDefaultData and GetConfigParameterNames can iterate
        /// it without a null check.
        /// </summary>
        private List<InputsConfigurationData> _inputsID = new List<InputsConfigurationData>();
        private InputsConfigurationData _locationID;


       

        public IEnumerable<ConfigurationData> AlarmReportingModes
        {
            // AsReadOnly wraps the list, so bindings can read the options but cannot add to them
            // or remove them.
            get { return _alarmReportingModes.AsReadOnly(); }
        }

        public ConfigurationData AlarmReportingMode
        {
            // The entry and its options share the name "CID" and differ only by Value "0", "1" or
            // "2".
            get { return GetConfigurationDataPropertyFromList(_alarmReportingMode, _alarmReportingModes); }
            set { SetConfigurationDataProperty("AlarmReportingMode", _alarmReportingMode, value); }
        }

        public IEnumerable<ConfigurationData> SmsTekstModes
        {
            get { return _smsTekstModes.AsReadOnly(); }
        }

        
        public string PhoneNumberPrimary
        {
            get { return _phoneNumberPrimary.Value; }
            set { SetStringProperty("PhoneNumberPrimary", _phoneNumberPrimary, value); }
        }

        public IEnumerable<ConfigurationData> CommonInputModes
        {
            // This list is null when mcModel was false, so reading the property on such a model
            // throws NullReferenceException. The same holds for DtmfControlOptions,
            // GsmPriorityMode, DtmfEnabled, Lan and OutGoingPrefix.
            get { return _commonInputModes.AsReadOnly(); }               
        }

        public ConfigurationData GsmPriorityMode
        {
            get { return GetConfigurationDataPropertyFromList(_gsmPriorityMode, _commonInputModes); }
            set { SetConfigurationDataProperty("GsmPriorityMode", _gsmPriorityMode, value); }
        }

        public IEnumerable<ConfigurationData> DtmfControlOptions
        {
            get { return _dtmfControlOptions.AsReadOnly(); }               
        }

        public ConfigurationData DtmfEnabled
        {
            get { return GetConfigurationDataPropertyFromList(_dtmfEnabled, _dtmfControlOptions); }
            set { SetConfigurationDataProperty("DtmfEnabled", _dtmfEnabled, value); }
        }


        public string PhoneNumberSecondary
        {
            get { return _phoneNumberSecondary.Value; }
            set { SetStringProperty("PhoneNumberSecondary", _phoneNumberSecondary, value); }
        }

        public int MaxResendsOnFailure
        {
            // The getter and the setter both pass the same 0 to 1000 bounds to the base helpers,
            // so reads and writes use one range.
            get { return GetIntProperty(_maxResendsOnFailure, 0, 1000); }
            set { SetIntProperty("MaxResendsOnFailure", _maxResendsOnFailure, value, 0, 1000); }
        }

        public int AlarmPeriodicConnection
        {
            get { return GetIntProperty(_alarmPeriodicConnection, 0, 1000); }
            set { SetIntProperty("AlarmPeriodicConnection", _alarmPeriodicConnection, value, 0, 1000); }
        }

        public string Lan
        {
            get { return _lan.Value; }
            set { SetStringProperty("Lan", _lan, value); }
        }

        public string OutGoingPrefix
        {
            get { return _outGoingPrefix.Value; }
            set { SetStringProperty("OutGoingPrefix", _outGoingPrefix, value); }
        }
        public ConfigurationData SmsTekstMode
        {
             get { return GetConfigurationDataPropertyFromList(_smsTekstMode, _smsTekstModes); } 
             set { SetConfigurationDataProperty("SmsTekstMode", _smsTekstMode, value); } 
             
        }

        /// <summary>
        /// Exposes the raw entry beside the int property. MicrophoneLevelCfg and SpeakerLevelCfg do
        /// the same.
        /// </summary>
        public SimpleConfigurationData LineOpenTimeCfg { get { return _lineOpenTime; }  }
        public int LineOpenTime
        {
            // A fourth argument, 60, appears only in the getter. It equals the value that LOT is
            // created with in CreateData and reset to in ResetToDefaultData.
            get {  return GetIntProperty(_lineOpenTime, 0, 10000, 60); }
            set { SetIntProperty("LineOpenTime", _lineOpenTime, value, 0, 10000); }
        }

        public string NetworkFixation
        {
            get { return _networkFixation.Value; }
            set { SetStringProperty("NetworkFixation", _networkFixation, value); }
        }

        public SimpleConfigurationData MicrophoneLevelCfg { get { return _microphoneLevel; } }
        public int MicrophoneLevel
        {
            // 15 matches the MIC1 start value and the reset value. The alarm microphone level
            // (COUT) also starts at 15 but is not reset.
            get { return GetIntProperty(_microphoneLevel, 0, 40, 15); }
            set { SetIntProperty("MicrophoneLevel", _microphoneLevel, value, 0, 40); }
        }

        public SimpleConfigurationData SpeakerLevelCfg { get { return _speakerLevel; } }
        public int SpeakerLevel
        {
            // The speaker range is 0 to 20, half the microphone range. 10 matches the SPK start
            // value and the reset value.
            get { return GetIntProperty(_speakerLevel, 0, 20, 10); }
            set { SetIntProperty("SpeakerLevel", _speakerLevel, value, 0, 20); }
        }

        public int AlarmMicrophoneLevel
        {
            get { return GetIntProperty(_alarmMicrophoneLevel, 0, 40, 15); }
            set { SetIntProperty("AlarmMicrophoneLevel", _alarmMicrophoneLevel, value, 0, 40); }
        }

        public int AlarmSpeakerLevel
        {
            get { return GetIntProperty(_alarmSpeakerLevel, 0, 20, 10); }
            set { SetIntProperty("AlarmSpeakerLevel", _alarmSpeakerLevel, value, 0, 20); }
        }

        public string LocationID
        {
            get { return _locationID.Value; }
            set { SetStringProperty("LocationID", _locationID, value); }
        }

        /// <summary>
        /// Edits the NumberValue part of entry "#0" directly instead of going through
        /// SetStringProperty.
        /// </summary>
        public string LocationIDNumber
        {
            get { return _locationID.NumberValue; }
            set
            {
                _locationID.NumberValue = value;
                // Raises the change for "LocationID", not "LocationIDNumber", so bindings on the
                // LocationID text are re-read after the number changes. The InputNIDNumber setters
                // follow the same pattern.
                OnPropertyChanged("LocationID");
            }
        }


        /// <summary>
        /// Input1ID and Input2ID always exist. Input3ID and Input4ID need fullModel, because
        /// otherwise _inputsID holds two items and index 2 or 3 throws ArgumentOutOfRangeException.
        /// </summary>
        public string Input1ID
        {
            get { return _inputsID[0].Value; }
            set { SetStringProperty("Input1ID", _inputsID[0], value); }
        }

        public string Input1IDNumber
        {
            get { return _inputsID[0].NumberValue; }
            set
            {
                _inputsID[0].NumberValue = value;
                OnPropertyChanged("Input1ID");
            }
        }

        public string Input2ID
        {
            get { return _inputsID[1].Value; }
            set { SetStringProperty("Input2ID", _inputsID[1], value); }
        }

        public string Input2IDNumber
        {
            get { return _inputsID[1].NumberValue; }
            set
            {
                _inputsID[1].NumberValue = value;
                OnPropertyChanged("Input2ID");
            }
        }

        public string Input3ID
        {
            get { return _inputsID[2].Value; }
            set { SetStringProperty("Input3ID", _inputsID[2], value); }
        }

        public string Input3IDNumber
        {
            get { return _inputsID[2].NumberValue; }
            set
            {
                _inputsID[2].NumberValue = value;
                OnPropertyChanged("Input3ID");
            }
        }

        public string Input4ID
        {
            get { return _inputsID[3].Value; }
            set { SetStringProperty("Input4ID", _inputsID[3], value); }
        }

        public string Input4IDNumber
        {
            get { return _inputsID[3].NumberValue; }
            set
            {
                _inputsID[3].NumberValue = value;
                OnPropertyChanged("Input4ID");
            }
        }


        /// <summary>
        /// CreateData casts args[0] to bool as fullModel and args[1] to bool as mcModel, matching
        /// the order of these parameters.
        /// </summary>
        public GeneralModelView(IList<ConfigurationData> modelData, bool fullModel, bool mcModel)
            : base(modelData, fullModel, mcModel)
        {
        }

        public override void ResetToDefaultData()
        {
            // Writes the fields directly, not through the property setters, so no property names
            // are passed here. Phone numbers, reporting modes, the alarm levels and the mcModel
            // entries keep their current values.
            _microphoneLevel.Value = "15"; _speakerLevel.Value = "10"; _lineOpenTime.Value = "60";
            _networkFixation.Value = "";
            _locationID.Value = "";
            // Clears both the text and the number part of each input identifier.
            foreach (var inputID in _inputsID)
            {
                inputID.Value = "";
                inputID.NumberValue = "";
            }
        }
        protected override void CreateData( params object[] args)
        {
            // A missing element throws IndexOutOfRangeException, and a value that is not a bool
            // throws InvalidCastException.
            bool fullModel = (bool)args[0];
            bool mcModel = (bool)args[1];

            // For example, fullModel false gives 2, so the loop below creates "#1" and "#2" only.
            var numberOfInputs = fullModel ? 4 : 2;

            _alarmReportingModes = new List<SimpleConfigurationData>();
            _alarmReportingModes.Add(new SimpleConfigurationData("CID", "0", Resources.Transparent));
            _alarmReportingModes.Add(new SimpleConfigurationData("CID", "1", Resources.CIDVoiceReporting));
            _alarmReportingModes.Add(new SimpleConfigurationData("CID", "2", Resources.CIDSMSReporting));
            // The registered entry copies option [0], so alarm reporting starts as "CID" = "0"
            // with the Transparent description.
            CreateAndAddConfigurationEntry(out _alarmReportingMode, _alarmReportingModes[0].Name, _alarmReportingModes[0].Value, _alarmReportingModes[0].Description);

            
            _smsTekstModes = new List<SimpleConfigurationData>();
            _smsTekstModes.Add(new SimpleConfigurationData("CIDM", "0", Resources.Decimal));
            _smsTekstModes.Add(new SimpleConfigurationData("CIDM", "1", Resources.HexaDecimal));
            CreateAndAddConfigurationEntry(out _smsTekstMode, _smsTekstModes[0].Name, _smsTekstModes[0].Value, _smsTekstModes[0].Description);

            if (mcModel)
            {
                _commonInputModes = new List<SimpleConfigurationData>();
                _commonInputModes.Add(new SimpleConfigurationData("GPR", "0", Resources.Disabled));
                // The input count is added to the description text. Options "3" and "4" exist only
                // on the full model, which matches the number of input identifiers.
                _commonInputModes.Add(new SimpleConfigurationData("GPR", "1", Resources.Input + " " + 1));
                _commonInputModes.Add(new SimpleConfigurationData("GPR", "2", Resources.Input + " " + 2));
                if (fullModel)
                {
                    _commonInputModes.Add(new SimpleConfigurationData("GPR", "3", Resources.Input + " " + 3));
                    _commonInputModes.Add(new SimpleConfigurationData("GPR", "4", Resources.Input + " " + 4));
                }
                _dtmfControlOptions = new List<SimpleConfigurationData>();
                _dtmfControlOptions.Add(new SimpleConfigurationData("DRC", "0", Resources.Disabled));
                _dtmfControlOptions.Add(new SimpleConfigurationData("DRC", "1", Resources.ModeEnabled));

                CreateAndAddConfigurationEntry(out _dtmfEnabled, _dtmfControlOptions[0].Name, _dtmfControlOptions[0].Value, _dtmfControlOptions[0].Description);
                CreateAndAddConfigurationEntry(out _lan, "LAN");
                CreateAndAddConfigurationEntry(out _outGoingPrefix, "OPR");
                // GPR starts at "0", the Disabled option.
                CreateAndAddConfigurationEntry(out _gsmPriorityMode, _commonInputModes[0].Name, _commonInputModes[0].Value,
                                               _commonInputModes[0].Description);
            }

            CreateAndAddConfigurationEntry(out _phoneNumberPrimary, "TN11");
           
            CreateAndAddConfigurationEntry(out _phoneNumberSecondary, "TN12");

            CreateAndAddConfigurationEntry(out _maxResendsOnFailure, "CRE", "0");
           
            CreateAndAddConfigurationEntry(out _alarmPeriodicConnection, "STST", "0");

            // "#0" is the location identifier. Input identifiers continue from "#1", so the loop
            // below must start at 1 so it does not collide with it.
            CreateAndAddConfigurationEntry(out _locationID, "#0");

            // The loop runs from 1 to numberOfInputs inclusive. It builds names with string.Format
            // and adds the entries to _inputsID in order.
            for (int i = 1; i < (numberOfInputs + 1); ++i)
            {
                InputsConfigurationData inputID;
                CreateAndAddConfigurationEntry(out inputID, string.Format("#{0}", i));
                _inputsID.Add(inputID);
            }

            CreateAndAddConfigurationEntry(out _microphoneLevel, "MIC1", "15");
            CreateAndAddConfigurationEntry(out _speakerLevel, "SPK", "10");
            CreateAndAddConfigurationEntry(out _lineOpenTime, "LOT", "60");
            CreateAndAddConfigurationEntry(out _alarmMicrophoneLevel, "COUT", "15");
            CreateAndAddConfigurationEntry(out _alarmSpeakerLevel, "CIN", "10");


            // MNF starts as an empty string, the same value ResetToDefaultData writes back.
            CreateAndAddConfigurationEntry(out _networkFixation, "MNF", "");
        }
        /// <summary>
        /// Ignores args and returns the names of the entries that ResetToDefaultData resets, except
        /// MNF: input identifiers first, then "#0", "MIC1", "SPK" and "LOT". For example, with
        /// fullModel false the result is "#1", "#2", "#0", "MIC1", "SPK", "LOT".
        /// </summary>
        public override IEnumerable<string> GetConfigParameterNames(params object[] args)
        {
             var names = new List<string>();
             _inputsID.ForEach(x=>names.Add(x.Name));
             names.Add(_locationID.Name);
             names.Add(_microphoneLevel.Name);
             names.Add(_speakerLevel.Name);
             names.Add(_lineOpenTime.Name);
            return names;
        }
    }

    /// <summary>
    /// Exposes one caller ID choice, "CLPI", with a "not used" option plus one option per input. It
    /// contributes no parameter names and leaves its data unchanged on reset.
    /// </summary>
    public class ZeusInputSettingsViewModel: ConfigurationModelView
    {
        /// <summary>
        /// The full option list, which the CallerIDByInputMode getter searches.
        /// </summary>
        private List<SimpleConfigurationData> _callerIDByInputModes;

        /// <summary>
        /// A read-only copy of the options that bindings enumerate. It is built with ToList, so
        /// later changes to _callerIDByInputModes do not appear in it.
        /// </summary>
        private IEnumerable<SimpleConfigurationData> _callerIDByInputModesCurrent;
        private SimpleConfigurationData _callerIDByInputMode;
        
        public IEnumerable<ConfigurationData> CallerIDByInputModes
        {
            get { return _callerIDByInputModesCurrent; }
        }

        public ConfigurationData  CallerIDByInputMode
        {
            get { return GetConfigurationDataPropertyFromList(_callerIDByInputMode, _callerIDByInputModes); }
            set { SetConfigurationDataProperty("CallerIDByInputMode", _callerIDByInputMode, value); }
        }
        /// <summary>
        /// CreateData expects this count, cast to int, as args[0].
        /// </summary>
        public ZeusInputSettingsViewModel(IList<ConfigurationData> modelData, int inputsCount) : base(modelData, inputsCount)
        {
        }

        public override IEnumerable<string> GetConfigParameterNames(params object[] args)
        {
            return new List<string>();
        }

        public override void ResetToDefaultData()
        {
        }

        protected override void CreateData(params object[] args)
        {
             int inputsCount = (int) args[0];

            _callerIDByInputModes = new List<SimpleConfigurationData>();
            // Option "0" means no input enables caller ID, and it is also the starting value of
            // the registered entry.
            _callerIDByInputModes.Add(new SimpleConfigurationData() { Name = "CLPI", Value = "0", Description = Resources.InputsNotUsedByCallerID });

            // Adds values "1" to inputsCount, each formatting its input number into the
            // description. For example, inputsCount 2 gives options "0", "1" and "2". With 0
            // inputs only "0" remains.
            for (int i = 1; i < (inputsCount + 1); ++i)
            {
                _callerIDByInputModes.Add(new SimpleConfigurationData()
                {
                    Name = "CLPI",
                    Value = i.ToString(),
                    Description = string.Format(Resources.InputEnablesCallerID, i)
                });
            }
            CreateAndAddConfigurationEntry(out _callerIDByInputMode, _callerIDByInputModes[0].Name, _callerIDByInputModes[0].Value, _callerIDByInputModes[0].Description);
            // The list holds inputsCount + 1 items, and Take stops at the end of the list, so
            // taking inputsCount + 2 keeps every option. With 2 inputs, Take(4) returns all 3.
            _callerIDByInputModesCurrent = _callerIDByInputModes.Take(inputsCount + 2).ToList().AsReadOnly();
        }
    }
}
