/*
 * Exposes a device's input settings for data binding: two input modes and delays, a location ID
 * and input IDs, a caller-ID input selector and a close-pulse-to-gate mode, each backed by a
 * configuration entry with a parameter name such as IN1 or CLPRT. CreateData builds the entries,
 * creating the second-input and close-pulse entries only when the second input is shown. The same
 * flag later decides which entries are reset and which parameter names are reported. Mode
 * properties choose from option lists whose first item is the default, and switching the
 * close-pulse mode on forces the input settings back to their defaults.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Obmelor.Properties;

namespace Obmelor.SYLATO
{
    public class InputsModelView : ConfigurationModelView
    {
        #region Types

        /// <summary>
        /// Option lists shared by every instance and filled once by the static constructor; each
        /// option's Value is its list position as a string, so index 0 is the default "0".
        /// </summary>
        private static List<SimpleConfigurationData> _closePulseToGateModes;
        /// <summary>
        /// Per instance rather than static because its length depends on how many inputs are shown;
        /// built in CreateData.
        /// </summary>
        private List<SimpleConfigurationData> _callerIDByInputModes;
        private static List<SimpleConfigurationData> _input1Modes;
        private static List<SimpleConfigurationData> _input2Modes;

        #endregion Types

        #region Properties

        /// <summary>
        /// Copy of the constructor flag; it decides which entries exist, which are reset and which
        /// parameter names are reported.
        /// </summary>
        private bool _showInput2;

        private SimpleConfigurationData _closePulseToGateMode;
        private SimpleConfigurationData _callerIDByInputMode;

        private SimpleConfigurationData _input1Mode;
        private SimpleConfigurationData _input2Mode;

        private SimpleConfigurationData _closePulseDelay;
        private SimpleConfigurationData _input1Delay;
        private SimpleConfigurationData _input2Delay;

        private InputsConfigurationData _locationID;

        private InputsConfigurationData _input1ID;
        private InputsConfigurationData _input2ID;

        #endregion Properties

        #region Static properties

        /// <summary>
        /// AsReadOnly wraps the shared list so bound controls cannot add or remove options for
        /// every instance.
        /// </summary>
        public static IEnumerable<ConfigurationData> ClosePulseToGateModes
        {
            get { return _closePulseToGateModes.AsReadOnly(); }
        }


        public IEnumerable<ConfigurationData> CallerIDByInputModes
        {
            get
            {
                // With one input CreateData builds two options (values "0" and "1"), so Take(3)
                // yields both; with two inputs the full three-option list is returned.
                if (!_showInput2)
                    return _callerIDByInputModes.Take(3).ToList().AsReadOnly();

                return _callerIDByInputModes.AsReadOnly();
            }
        }

        public static IEnumerable<ConfigurationData> Input1Modes
        {
            get { return _input1Modes.AsReadOnly(); }
        }

        public static IEnumerable<ConfigurationData> Input2Modes
        {
            get { return _input2Modes.AsReadOnly(); }
        }

        /// <summary>
        /// Lists all ten backing entries in a fixed order, including the second-input and
        /// close-pulse entries that CreateData only creates when the second input is shown.
        /// </summary>
        public IEnumerable<ConfigurationData> GetEntries()
        {
            return new List<ConfigurationData>()
            {
                _closePulseToGateMode,
                _callerIDByInputMode,
                _input1Mode,
                _input2Mode,
                _closePulseDelay,
                _input1Delay,
                _input2Delay,
                _locationID,
                _input1ID,
                _input2ID
            };
        }

        public ConfigurationData ClosePulseToGateMode
        {
            get
            {
                return GetConfigurationDataPropertyFromList(_closePulseToGateMode, _closePulseToGateModes, 0);
            }
            set
            {
                SetConfigurationDataProperty("ClosePulseToGateMode", _closePulseToGateMode, value);
                // Any value other than the first option turns the feature on, and the caller-ID
                // mode, input modes and input delays are then put back to their defaults.
                if (!ClosePulseToGateModeDisabled)
                    ResetInputsDataToDefault();
                // Raised after the reset so bindings on the disabled flag see the final state.
                OnPropertyChanged("ClosePulseToGateModeDisabled");
            }
        }

        public bool ClosePulseToGateModeDisabled
        {
            get
            {
                // The feature counts as disabled when the stored value equals the first option's
                // value, "0".
                return string.Equals(_closePulseToGateMode.Value, _closePulseToGateModes[0].Value);
            }
        }

        public ConfigurationData CallerIDByInputMode
        {
            get
            {
                return GetConfigurationDataPropertyFromList(_callerIDByInputMode, _callerIDByInputModes, 0);
            }
            set
            {
                SetConfigurationDataProperty("CallerIDByInputMode", _callerIDByInputMode, value);
            }
        }

        public ConfigurationData Input1Mode
        {
            get
            {
                return GetConfigurationDataPropertyFromList(_input1Mode, _input1Modes, 0);
            }
            set
            {
                SetConfigurationDataProperty("Input1Mode", _input1Mode, value);
            }
        }

        public ConfigurationData Input2Mode
        {
            get
            {
                return GetConfigurationDataPropertyFromList(_input2Mode, _input2Modes, 0);
            }
            set
            {
                SetConfigurationDataProperty("Input2Mode", _input2Mode, value);
            }
        }

        public int ClosePulseDelay
        {
            // The setter must use the same 0 to 10000 bounds as this getter; change both together.
            get { return GetIntProperty(_closePulseDelay, 0, 10000, 60); }
            set { SetIntProperty("ClosePulseDelay", _closePulseDelay, value, 0, 10000); }
        }

        public int Input1Delay
        {
            get { return GetIntProperty(_input1Delay, 0, 10000, 60); }
            set { SetIntProperty("Input1Delay", _input1Delay, value, 0, 10000); }
        }

        public int Input2Delay
        {
            get { return GetIntProperty(_input2Delay, 0, 10000, 60); }
            set { SetIntProperty("Input2Delay", _input2Delay, value, 0, 10000); }
        }

        public string LocationID
        {
            // Returns the stored string as is; only the setter goes through SetStringProperty.
            get { return _locationID.Value; }
            set { SetStringProperty("LocationID", _locationID, value ); }
        }

        public string Input1ID
        {
            get { return _input1ID.Value; }
            set { SetStringProperty("Input1ID", _input1ID, value); }
        }

        public string Input2ID
        {
            get { return _input2ID.Value; }
            set { SetStringProperty("Input2ID", _input2ID, value ); }
        }

        #endregion Static properties

        #region Constructor

        /// <summary>
        /// Fills the static option lists once; IN1 and IN2 offer the same seven choices under
        /// different parameter names.
        /// </summary>
        static InputsModelView()
        {
            _closePulseToGateModes = new List<SimpleConfigurationData>();
            _closePulseToGateModes.Add(new SimpleConfigurationData { Name = "CLPRI", Value = "0", Description = Resources.FeatureNotUsed });
            _closePulseToGateModes.Add(new SimpleConfigurationData { Name = "CLPRI", Value = "1", Description = Resources.Input1SafetySensorInput2ClosedSensor });

            _input1Modes = new List<SimpleConfigurationData>();
            _input1Modes.Add(new SimpleConfigurationData { Name = "IN1", Value = "0", Description = Resources.NormallyOpenNegativeTriggered });
            _input1Modes.Add(new SimpleConfigurationData { Name = "IN1", Value = "1", Description = Resources.NormallyClosed });
            _input1Modes.Add(new SimpleConfigurationData { Name = "IN1", Value = "2", Description = Resources.NormallyOpenPositiveTriggered });
            _input1Modes.Add(new SimpleConfigurationData { Name = "IN1", Value = "3", Description = Resources.NotUsed });
            _input1Modes.Add(new SimpleConfigurationData { Name = "IN1", Value = "4", Description = Resources.NormallyOpenNegativeTriggeredSMSOnRestore });
            _input1Modes.Add(new SimpleConfigurationData { Name = "IN1", Value = "5", Description = Resources.NormallyClosedSMSOnRestore });
            _input1Modes.Add(new SimpleConfigurationData { Name = "IN1", Value = "6", Description = Resources.NormallyOpenPositiveTriggeredSMSOnRestore });

            _input2Modes = new List<SimpleConfigurationData>();
            _input2Modes.Add(new SimpleConfigurationData { Name = "IN2", Value = "0", Description = Resources.NormallyOpenNegativeTriggered });
            _input2Modes.Add(new SimpleConfigurationData { Name = "IN2", Value = "1", Description = Resources.NormallyClosed });
            _input2Modes.Add(new SimpleConfigurationData { Name = "IN2", Value = "2", Description = Resources.NormallyOpenPositiveTriggered });
            _input2Modes.Add(new SimpleConfigurationData { Name = "IN2", Value = "3", Description = Resources.NotUsed });
            _input2Modes.Add(new SimpleConfigurationData { Name = "IN2", Value = "4", Description = Resources.NormallyOpenNegativeTriggeredSMSOnRestore });
            _input2Modes.Add(new SimpleConfigurationData { Name = "IN2", Value = "5", Description = Resources.NormallyClosedSMSOnRestore });
            _input2Modes.Add(new SimpleConfigurationData { Name = "IN2", Value = "6", Description = Resources.NormallyOpenPositiveTriggeredSMSOnRestore });
       }

        public InputsModelView(IList<ConfigurationData> modelData, bool showInput2)
            : base(modelData, showInput2)
        {
            _showInput2 = showInput2;
        }

        #endregion Constructor

        #region Public methods

        /// <summary>
        /// Uses the mode setters so change notifications are raised, but writes the delays straight
        /// to the entries with "0", bypassing the delay setters.
        /// </summary>
        private void ResetInputsDataToDefault()
        {
            CallerIDByInputMode = _callerIDByInputModes[0];
            Input1Mode = _input1Modes[0];
            _input1Delay.Value = "0";
            // The second-input entries exist only when the second input is shown, so they are
            // touched only then.
            if (_showInput2)
            {
                Input2Mode = _input2Modes[0];
                _input2Delay.Value = "0";
            }
        }

        /// <summary>
        /// Resets the inputs first, then the IDs; setting the close-pulse mode to its first option
        /// leaves it disabled, so its setter does not reset the inputs a second time.
        /// </summary>
        public override void ResetToDefaultData()
        {
            ResetInputsDataToDefault();

            _locationID.Value = "";
            _input1ID.Value = "";
            if (_showInput2)
            {
                ClosePulseToGateMode = _closePulseToGateModes[0];
                _closePulseDelay.Value = "0";
                _input2ID.Value = "";
            }
        }

        #endregion Public methods

        #region Protected Methods

        protected override void CreateData(params object[] args)
        {
            // The flag is read from args, not from _showInput2; args must hold a bool at index 0,
            // otherwise the cast or the indexing throws.
            var showInput2 = (bool)args[0];
                
            var numberInputs = showInput2 ? 2 : 1;

            // Each mode entry starts with the name, value and description of the first option in
            // its list.
            CreateAndAddConfigurationEntry(out _input1Mode, _input1Modes[0].Name, _input1Modes[0].Value, _input1Modes[0].Description);
            CreateAndAddConfigurationEntry(out _input1Delay, "ID1", "0", "");

            CreateAndAddConfigurationEntry(out _locationID, "#0", "", "");
            CreateAndAddConfigurationEntry(out _input1ID, "#1", "", "");


            // Close-pulse, second-input mode, delay and ID entries are created only for two
            // inputs, matching the checks in the reset and parameter-name methods.
            if (showInput2)
            {
                CreateAndAddConfigurationEntry(out _closePulseToGateMode, _closePulseToGateModes[0].Name, _closePulseToGateModes[0].Value, _closePulseToGateModes[0].Description);
                CreateAndAddConfigurationEntry(out _closePulseDelay, "CLPRT", "0", "");

                CreateAndAddConfigurationEntry(out _input2Mode, _input2Modes[0].Name, _input2Modes[0].Value, _input2Modes[0].Description);
                CreateAndAddConfigurationEntry(out _input2Delay, "ID2", "0", "");

                CreateAndAddConfigurationEntry(out _input2ID, "#2", "", "");
            }

            // Option 0 means no input triggers caller ID; the loop then adds one option per input,
            // so two inputs give values "0", "1" and "2", each described by formatting
            // InputEnablesCallerID with its number.
            _callerIDByInputModes = new List<SimpleConfigurationData> { new SimpleConfigurationData { Name = "CLPI", Value = "0", Description = Resources.InputsNotUsedByCallerID } };
            for (int i = 1; i < numberInputs + 1; i++)
            {
                _callerIDByInputModes.Add(new SimpleConfigurationData { Name = "CLPI", Value = i.ToString(), Description = string.Format(Resources.InputEnablesCallerID, i) });
            }
            // Created last because its default is taken from the first entry of the list built
            // just above.
            CreateAndAddConfigurationEntry(out _callerIDByInputMode, _callerIDByInputModes[0].Name, _callerIDByInputModes[0].Value, _callerIDByInputModes[0].Description);
        }
        #endregion Protected Methods

        #region IController

        /// <summary>
        /// Lets code outside the setter make bindings re-read the disabled flag after the
        /// configuration has changed.
        /// </summary>
        internal void NotifyAfterConfigurationChange()
        {
            OnPropertyChanged("ClosePulseToGateModeDisabled");
        }

        /// <summary>
        /// Reports the five single-input parameter names, then five more when the second input is
        /// shown, in an order that differs from CreateData's; the result is read-only.
        /// </summary>
        public override IEnumerable<string> GetConfigParameterNames(params object[] args)
        {
            var parameterNames = new List<string>
                                 {
                                     _callerIDByInputMode.Name,
                                     _input1Mode.Name,
                                     _input1Delay.Name,
                                     _locationID.Name,
                                     _input1ID.Name
                                 };

            if (_showInput2)
            {
                parameterNames.Add(_closePulseToGateMode.Name);
                parameterNames.Add(_closePulseDelay.Name);
                parameterNames.Add(_input2Mode.Name);
                parameterNames.Add(_input2ID.Name);
                parameterNames.Add(_input2Delay.Name);
            }

            return parameterNames.AsReadOnly();
        }

        #endregion IController
    }
}
