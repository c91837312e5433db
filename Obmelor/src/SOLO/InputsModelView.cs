/*
 * Exposes the configuration of up to four device inputs as typed properties, each backed by a
 * named configuration entry such as IN1, ID1, #1, CLPI, WI2E, WI2M or WI2FC. CreateData builds
 * those entries and the per-instance option lists from the input count and the Wiegand flag. The
 * property getters resolve an entry against its option list, and the setters route changes through
 * the base class helpers. ResetToDefaultData restores defaults, and GetConfigParameterNames
 * reports every entry name that CreateData created, so both depend on CreateData having run first.
 */
using System.Collections.Generic;
using System.Linq;
using Obmelor.SYLATO;

namespace Obmelor.SOLO
{
    public class InputsModelView : ConfigurationModelView
    {
        /// <summary>
        /// Option tables that do not depend on the input count are built once, are shared by every
        /// instance, and are exposed only through read-only wrappers.
        /// </summary>
        static InputsModelView()
        {
            _inputsOperationModes = new List<SimpleConfigurationData>();
            _inputsOperationModes.Add(new SimpleConfigurationData { Name = "WI2E", Value = "0", Description = Properties.Resources.InputsNormalMode });
            _inputsOperationModes.Add(new SimpleConfigurationData { Name = "WI2E", Value = "1", Description = Properties.Resources.InputsWiegandMode });

            _inputModes = new List<SimpleConfigurationData>();
            // The IN{0} name is a format template: CreateData substitutes the input number, so
            // input 3 becomes IN3. Index 0 of this list is the default mode for every input.
            _inputModes.Add(new SimpleConfigurationData { Name = "IN{0}", Value = "0", Description = Properties.Resources.NormallyOpenNegativeTriggered });
            _inputModes.Add(new SimpleConfigurationData { Name = "IN{0}", Value = "1", Description = Properties.Resources.NormallyClosed });
            _inputModes.Add(new SimpleConfigurationData { Name = "IN{0}", Value = "2", Description = Properties.Resources.NormallyOpenPositiveTriggered });
            _inputModes.Add(new SimpleConfigurationData { Name = "IN{0}", Value = "3", Description = Properties.Resources.NotUsed });
            _inputModes.Add(new SimpleConfigurationData { Name = "IN{0}", Value = "4", Description = Properties.Resources.NormallyOpenNegativeTriggeredSMSOnRestore });
            _inputModes.Add(new SimpleConfigurationData { Name = "IN{0}", Value = "5", Description = Properties.Resources.NormallyClosedSMSOnRestore });
            _inputModes.Add(new SimpleConfigurationData { Name = "IN{0}", Value = "6", Description = Properties.Resources.NormallyOpenPositiveTriggeredSMSOnRestore });
        }

        #region private fields
        private static List<SimpleConfigurationData> _inputModes;
        private static List<SimpleConfigurationData> _inputsOperationModes;
        /// <summary>
        /// Holds the "not used" option plus one option per input; it stays null when the input
        /// count is 0.
        /// </summary>
        private List<SimpleConfigurationData> _callerIDByInputModes;
        private IEnumerable<SimpleConfigurationData> _callerIDByInputModesCurrent;
        /// <summary>
        /// The Wiegand and facility option lists stay null unless there are inputs and Wiegand is
        /// supported, so their public properties can only be read in that case.
        /// </summary>
        private List<SimpleConfigurationData> _wiegandModes;
        private List<SimpleConfigurationData> _facilityModes;
        /// <summary>
        /// The per-input lists below are filled in input order, so index 0 is input 1; each holds
        /// exactly inputsCount items.
        /// </summary>
        private List<SimpleConfigurationData> _inputsMode = new List<SimpleConfigurationData>();
        private List<SimpleConfigurationData> _inputsDelay = new List<SimpleConfigurationData>();
        private List<InputsConfigurationData> _inputsID = new List<InputsConfigurationData>();
        private int _inputsCount;
        private SimpleConfigurationData _inputsOperationMode;
        private SimpleConfigurationData _wiegandMode;
        private SimpleConfigurationData _inputFacilityCode;
        private SimpleConfigurationData _callerIDByInputMode;
        private InputsConfigurationData _locationID;
        #endregion //private fields

        #region Public properties
        /// <summary>
        /// Returns null when the input count is 0, because CreateData only assigns it inside the
        /// inputs branch.
        /// </summary>
        public IEnumerable<ConfigurationData> CallerIDByInputModes
        {
            get { return _callerIDByInputModesCurrent; }
        }

        public static IEnumerable<ConfigurationData> InputModes
        {
            get { return _inputModes.AsReadOnly(); }
        }

        public static IEnumerable<ConfigurationData> InputsOperationModes
        {
            get { return _inputsOperationModes.AsReadOnly(); }
        }

        public IEnumerable<ConfigurationData> WiegandModes
        {
            get { return _wiegandModes.AsReadOnly(); }
        }

        public IEnumerable<ConfigurationData> FacilityModes
        {
            get { return _facilityModes.AsReadOnly(); }
        }

        public ConfigurationData InputsOperationMode
        {
            // The selected entry is matched against the option list, with 0 passed as the fallback
            // index.
            get {
                return
                    GetConfigurationDataPropertyFromList(_inputsOperationMode, _inputsOperationModes, 0);
            }
            set
            {
                SetConfigurationDataProperty("InputsOperationMode", _inputsOperationMode, value);
            }
        }

        public ConfigurationData WiegandMode
        {
            get
            {
                return
                    GetConfigurationDataPropertyFromList(_wiegandMode, _wiegandModes, 0);
            }
            set
            {
                SetConfigurationDataProperty("WiegandMode", _wiegandMode, value);
            }
        }

        public ConfigurationData InputFacilityCode
        {
            get
            {
                return
                    GetConfigurationDataPropertyFromList(_inputFacilityCode, _facilityModes, 0);
            }
            set
            {
                SetConfigurationDataProperty("InputFacilityCode", _inputFacilityCode, value);
            }
        }

        public ConfigurationData CallerIDByInputMode
        {
            get
            {
                return
                    GetConfigurationDataPropertyFromList(_callerIDByInputMode, _callerIDByInputModes, 0);
            }
            set
            {
                SetConfigurationDataProperty("CallerIDByInputMode", _callerIDByInputMode, value);
            }
        }
        
        /// <summary>
        /// The InputNMode, InputNDelay and InputNID properties index the per-input lists directly,
        /// so reading or writing input N throws ArgumentOutOfRangeException when the instance was
        /// built with fewer than N inputs.
        /// </summary>
        public ConfigurationData Input1Mode
        {
            get
            {
                return
                    GetConfigurationDataPropertyFromList(_inputsMode[0], _inputModes, 0);
            }
            set
            {
                SetConfigurationDataProperty("Input1Mode", _inputsMode[0], value);
            }
        }

        public ConfigurationData Input2Mode
        {
            get
            {
                return
                    GetConfigurationDataPropertyFromList(_inputsMode[1], _inputModes, 0);
            }
            set
            {
                SetConfigurationDataProperty("Input2Mode", _inputsMode[1], value);
            }
        }

        public ConfigurationData Input3Mode
        {
            get
            {
                return
                    GetConfigurationDataPropertyFromList(_inputsMode[2], _inputModes, 0);
            }
            set
            {
                SetConfigurationDataProperty("Input3Mode", _inputsMode[2], value);
            }
        }

        public ConfigurationData Input4Mode
        {
            get
            {
                return
                    GetConfigurationDataPropertyFromList(_inputsMode[3], _inputModes, 0);
            }
            set
            {
                SetConfigurationDataProperty("Input4Mode", _inputsMode[3], value);
            }
        }

        public int Input1Delay
        {
            get
            {
                return
                    GetIntProperty(_inputsDelay[0], 0, 10000, 60);
            }
            set
            {
                SetIntProperty("Input1Delay", _inputsDelay[0], value, 0, 10000);
            }
        }

        public int Input2Delay
        {
            get
            {
                return
                    GetIntProperty(_inputsDelay[1], 0, 10000, 60);
            }
            set
            {
                SetIntProperty("Input2Delay", _inputsDelay[1], value, 0, 10000);
            }
        }

        public int Input3Delay
        {
            get
            {
                return
                    GetIntProperty(_inputsDelay[2], 0, 10000, 60);
            }
            set
            {
                SetIntProperty("Input3Delay", _inputsDelay[2], value, 0, 10000);
            }
        }

        public int Input4Delay
        {
            get
            {
                return
                    GetIntProperty(_inputsDelay[3], 0, 10000, 60);
            }
            set
            {
                SetIntProperty("Input4Delay", _inputsDelay[3], value, 0, 10000);
            }
        }

        public string LocationID
        {
            get
            {
                // Reads the entry's value directly and skips the base helpers, so no option list
                // is involved.
                return _locationID.Value;
            }
            set
            {
                SetStringProperty("LocationID", _locationID, value);
            }
        }

        public string Input1ID
        {
            get
            {
                return _inputsID[0].Value;
            }
            set
            {
                SetStringProperty("Input1ID", _inputsID[0], value);
            }
        }

        public string Input2ID
        {
            get
            {
                return _inputsID[1].Value;
            }
            set
            {
                SetStringProperty("Input2ID", _inputsID[1], value);
            }
        }

        public string Input3ID
        {
            get
            {
                return _inputsID[2].Value;
            }
            set
            {
                SetStringProperty("Input3ID", _inputsID[2], value);
            }
        }

        public string Input4ID
        {
            get
            {
                return _inputsID[3].Value;
            }
            set
            {
                SetStringProperty("Input4ID", _inputsID[3], value);
            }
        }
        #endregion //Public properties

        /// <summary>
        /// The range check runs only after the base constructor has returned, and it accepts 0 to 4
        /// inputs, where 0 yields only the location entry.
        /// </summary>
        public InputsModelView(IList<ConfigurationData> modelData, int inputsCount, bool supportsWiegand)
            : base(modelData, inputsCount, supportsWiegand)
        {
            if (inputsCount < 0 || inputsCount > 4)
                throw new System.ArgumentException(Properties.Resources.MaximumNumberOfSupportedInputsIs4);
            _inputsCount = inputsCount;
        }

        #region private methods
        /// <summary>
        /// The input modes and delays are written straight into their entries instead of going
        /// through the property setters, while the caller-ID mode is assigned through its setter;
        /// the two paths can therefore differ in any side effects the base helpers have.
        /// </summary>
        private void ResetInputsDataToDefault()
        {
            if (_callerIDByInputModes != null)
                CallerIDByInputMode = _callerIDByInputModes[0];
            
            foreach (var item in _inputsMode)
            {
                item.Value = _inputModes[0].Value;
                item.Description = _inputModes[0].Description;
            }

            foreach (var item in _inputsDelay)
            {
                // The delay is reset to "0" as text, which is the same value CreateData gives a
                // new delay entry.
                item.Value = "0";
            }
        }
        #endregion //private methods

        public override void ResetToDefaultData()
        {
            ResetInputsDataToDefault();
            // The Wiegand entries exist only when both conditions hold, so this guard avoids
            // touching null fields.
            if (_inputsCount > 0 && _wiegandModes != null)
            {
                InputsOperationMode = _inputsOperationModes[0];
                // Index 2 (value "2") is the same default that CreateData applies right after it
                // creates the entry.
                WiegandMode = _wiegandModes[2];
                InputFacilityCode = _facilityModes[0];
            }
            // Assumes CreateData has already assigned _locationID; otherwise this line throws
            // NullReferenceException.
            _locationID.Value = "";
            foreach (var item in _inputsID)
            {
                item.Value = "";
            }
        }

        protected override void CreateData(params object[] args)
        {
            // Reads the input count from args[0] and the Wiegand flag from args[1]; the casts
            // throw InvalidCastException if either argument has another type.
            var inputsCount = (int)args[0];
            var supportsWiegand = (bool)args[1];

            // The location entry #0 is always created, even with no inputs, and its number cannot
            // clash with the per-input identifiers, which start at #1.
            CreateAndAddConfigurationEntry(out _locationID, "#" + 0, "", "");

            if (inputsCount > 0)
            {
                if (supportsWiegand)
                {
                    _wiegandModes = new List<SimpleConfigurationData>();
                    _wiegandModes.Add(new SimpleConfigurationData { Name = "WI2M", Value = "0", Description = "0" });
                    _wiegandModes.Add(new SimpleConfigurationData { Name = "WI2M", Value = "1", Description = "1" });
                    _wiegandModes.Add(new SimpleConfigurationData { Name = "WI2M", Value = "2", Description = "2" });
                    _wiegandModes.Add(new SimpleConfigurationData { Name = "WI2M", Value = "3", Description = "3" });

                    _facilityModes = new List<SimpleConfigurationData>();
                    _facilityModes.Add(new SimpleConfigurationData { Name = "WI2FC", Value = "0", Description = Properties.Resources.ModeDisabled });
                    _facilityModes.Add(new SimpleConfigurationData { Name = "WI2FC", Value = "1", Description = Properties.Resources.ModeEnabled });

                    // Each entry starts from index 0 of its option list, and the out parameter
                    // stores the created entry in the matching field.
                    CreateAndAddConfigurationEntry(out _inputsOperationMode, _inputsOperationModes[0].Name, _inputsOperationModes[0].Value, _inputsOperationModes[0].Description);
                    CreateAndAddConfigurationEntry(out _wiegandMode, _wiegandModes[0].Name, _wiegandModes[0].Value, _wiegandModes[0].Description);
                    CreateAndAddConfigurationEntry(out _inputFacilityCode, _facilityModes[0].Name, _facilityModes[0].Value, _facilityModes[0].Description);
                    // The Wiegand mode entry is created with option 0 and then moved to option 2
                    // through the setter, which makes 2 the effective default.
                    WiegandMode = _wiegandModes[2];
                }

                _callerIDByInputModes = new List<SimpleConfigurationData>();
                _callerIDByInputModes.Add(new SimpleConfigurationData { Name = "CLPI", Value = "0", Description = Properties.Resources.InputsNotUsedByCallerID });
                // The loop gives CLPI values 1 to inputsCount; with 3 inputs the list holds the
                // values 0, 1, 2 and 3.
                for (int i = 1; i < inputsCount + 1; i++)
                {
                    _callerIDByInputModes.Add(new SimpleConfigurationData
                    {
                        Name = "CLPI",
                        Value = i.ToString(),
                        Description = string.Format(Properties.Resources.InputEnablesCallerID, i)
                    });
                }
                CreateAndAddConfigurationEntry(out _callerIDByInputMode, _callerIDByInputModes[0].Name, _callerIDByInputModes[0].Value, _callerIDByInputModes[0].Description);
                // This is a read-only snapshot of the caller-ID options; Take never yields more
                // items than the list holds, so it contains every option built above.
                _callerIDByInputModesCurrent = _callerIDByInputModes.Take(inputsCount + 2).ToList().AsReadOnly();
            }

            // With 2 inputs this loop creates IN1, ID1, #1 and then IN2, ID2, #2, which keeps the
            // indexes of the mode, delay and identifier lists aligned per input.
            for (int i = 1; i < inputsCount + 1; i++)
            {
                SimpleConfigurationData data;
                CreateAndAddConfigurationEntry(out data, string.Format(_inputModes[0].Name, i), _inputModes[0].Value, _inputModes[0].Description);
                _inputsMode.Add(data);

                // The delay entry is named ID followed by the input number, while the input's
                // identifier text entry uses # followed by the number.
                CreateAndAddConfigurationEntry(out data, "ID" + i, "0", "");
                _inputsDelay.Add(data);

                InputsConfigurationData id;
                CreateAndAddConfigurationEntry(out id, "#" + i, "", "");
                _inputsID.Add(id);
            }
        }
        
        /// <summary>
        /// The args parameter is ignored. Names come back in a fixed order: the modes, the delays,
        /// the identifiers, then CLPI, #0, WI2FC, WI2E and WI2M. For example, 2 inputs without
        /// Wiegand give IN1, IN2, ID1, ID2, #1, #2, CLPI, #0.
        /// </summary>
        public override IEnumerable<string> GetConfigParameterNames(params object[] args)
        {
            var names = new List<string>();
            // The three per-input lists are initialized at declaration and never reassigned, so
            // these checks always pass; for them, an empty list is what contributes no names.
            if (_inputsMode != null)
                names.AddRange(_inputsMode.Select(x => x.Name));
            if (_inputsDelay != null)
                names.AddRange(_inputsDelay.Select(x => x.Name));
            if (_inputsID != null)
                names.AddRange(_inputsID.Select(x => x.Name));
            // The single-entry fields are null unless CreateData created them, which is how
            // optional entries stay out of the result.
            if(_callerIDByInputMode != null)
                names.Add(_callerIDByInputMode.Name);
            if (_locationID != null)
                names.Add(_locationID.Name);
            if (_inputFacilityCode != null)
                names.Add(_inputFacilityCode.Name);
            if (_inputsOperationMode != null)
                names.Add(_inputsOperationMode.Name);
            if (_wiegandMode != null)
                names.Add(_wiegandMode.Name);
            return names.AsReadOnly();
        }
    }
}
