/*
 * Holds the Wiegand and RS-485 settings of a device configuration as named string entries (WIM,
 * WNUM, RSBAUD and so on) and exposes them as option lists plus selected values. The constructor
 * forwards three flags to the base class, and CreateData reads them back from its argument array
 * to build only the enabled groups: input, RS-485 and output. Each group gets fixed option lists
 * and one entry per setting, registered with CreateAndAddConfigurationEntry and seeded from the
 * first option. Property accessors hand that entry, its option list and its name to base helpers.
 * ResetToDefaultData restores the first options, and GetConfigParameterNames reports the entry
 * names of the input and output groups.
 */
using System.Xml.XPath;
using System.Xml.Schema;
using System.Collections.Generic;
using Obmelor.SYLATO;
using Obmelor.Properties;

namespace Obmelor.SOLO {
    /// <summary>
    /// Every list and entry field below stays null unless its group's flag was true when CreateData
    /// ran, so members of a disabled group must not be touched.
    /// </summary>
    public class WiegandModelView : ConfigurationModelView {
        /// <summary>
        /// Group flags, set in CreateData rather than the constructor; later methods use them to
        /// skip groups whose fields were never built.
        /// </summary>
        bool _showInput;
        bool _showRs485;
        bool _showOutput;

        /// <summary>
        /// Fixed option lists, one per selectable setting; each element carries the parameter name,
        /// the raw value and a display text.
        /// </summary>
        List<SimpleConfigurationData> _wiegandModes;
        List<SimpleConfigurationData> _wiegandTypes;
        List<SimpleConfigurationData> _wiegandDataFormats;
        List<SimpleConfigurationData> _frontParities;
        List<SimpleConfigurationData> _trailingParities;
        List<SimpleConfigurationData> _facilityInputModes;
        List<SimpleConfigurationData> _baudRateOptions;
        List<SimpleConfigurationData> _rsModeOptions;
        List<SimpleConfigurationData> _rsAddressOptions;
        /// <summary>
        /// The live entries registered with the base class through CreateAndAddConfigurationEntry;
        /// the properties read and write these objects, while the lists only supply choices.
        /// </summary>
        SimpleConfigurationData _wiegandMode;
        SimpleConfigurationData _wiegandType;
        SimpleConfigurationData _wiegandDataFormat;
        SimpleConfigurationData _facilityCodeOutput;
        SimpleConfigurationData _facilityCodeInput;
        SimpleConfigurationData _frontParity;
        SimpleConfigurationData _trailingParity;
        SimpleConfigurationData _baudRate;
        SimpleConfigurationData _rsMode;
        SimpleConfigurationData _rsAddress;
        #region Properties

        /// <summary>
        /// Read-only views over the option lists; for a disabled group the list is null, so calling
        /// AsReadOnly throws NullReferenceException.
        /// </summary>
        public IEnumerable<ConfigurationData> WiegandModes { get { return _wiegandModes.AsReadOnly(); } }
        public IEnumerable<ConfigurationData> WiegandTypes { get { return _wiegandTypes.AsReadOnly(); } }
        public IEnumerable<ConfigurationData> WiegandDataFormats { get { return _wiegandDataFormats.AsReadOnly(); } }
        public IEnumerable<ConfigurationData> FrontParities { get { return _frontParities.AsReadOnly(); } }
        public IEnumerable<ConfigurationData> TrailingParities { get { return _trailingParities.AsReadOnly(); } }
        public IEnumerable<ConfigurationData> FacilityInputModes { get { return _facilityInputModes.AsReadOnly(); } }
        public IEnumerable<ConfigurationData> BaudRateOptions { get { return _baudRateOptions.AsReadOnly(); } }
        public IEnumerable<ConfigurationData> RsModeOptions { get { return _rsModeOptions.AsReadOnly(); } }
        public IEnumerable<ConfigurationData> RsAddressOptions { get { return _rsAddressOptions.AsReadOnly(); } }

        /// <summary>
        /// Each selectable property follows the same pattern: the getter pairs the stored entry
        /// with its option list, and the setter passes a literal property name that must match the
        /// property's own name.
        /// </summary>
        public ConfigurationData WiegandMode {
            get {
                return GetConfigurationDataPropertyFromList(_wiegandMode, _wiegandModes);
            }
            set {
                SetConfigurationDataProperty("WiegandMode", _wiegandMode, value);
            }
        }
        public ConfigurationData WiegandType {
            get {
                return GetConfigurationDataPropertyFromList(_wiegandType, _wiegandTypes);
            }
            set {
                SetConfigurationDataProperty("WiegandType", _wiegandType, value);
            }
        }
        public ConfigurationData WiegandDataFormat {
            get {
                return GetConfigurationDataPropertyFromList(_wiegandDataFormat, _wiegandDataFormats);
            }
            set {
                SetConfigurationDataProperty("WiegandDataFormat", _wiegandDataFormat, value);
            }
        }
        /// <summary>
        /// Plain integer rather than a list choice; both accessors bound the value to 0..255, and
        /// the getter also passes 0 as its final argument.
        /// </summary>
        public int FacilityCodeOutput {
            get {
                return GetIntProperty(_facilityCodeOutput, 0, 255, 0);
            }
            set {
                SetIntProperty("FacilityCodeOutput", _facilityCodeOutput, value, 0, 255);
            }
        }
        public ConfigurationData FacilityCodeInput {
            get {
                return GetConfigurationDataPropertyFromList(_facilityCodeInput, _facilityInputModes);
            }
            set {
                SetConfigurationDataProperty("FacilityCodeInput", _facilityCodeInput, value);
            }
        }

        public ConfigurationData FrontParity {
            get {
                return GetConfigurationDataPropertyFromList(_frontParity, _frontParities);
            }
            set {
                SetConfigurationDataProperty("FrontParity", _frontParity, value);
            }
        }
        public ConfigurationData TrailingParity {
            get {
                return GetConfigurationDataPropertyFromList(_trailingParity, _trailingParities);
            }
            set {
                SetConfigurationDataProperty("TrailingParity", _trailingParity, value);
            }
        }
        public ConfigurationData BaudRate {
            get {
                return GetConfigurationDataPropertyFromList(_baudRate, _baudRateOptions);
            }
            set {
                SetConfigurationDataProperty("BaudRate", _baudRate, value);
            }
        }
        public ConfigurationData RsMode {
            get {
                return GetConfigurationDataPropertyFromList(_rsMode, _rsModeOptions);
            }
            set {
                SetConfigurationDataProperty("RsMode", _rsMode, value);
            }
        }
        public ConfigurationData RsAddress {
            get {
                return GetConfigurationDataPropertyFromList(_rsAddress, _rsAddressOptions);
            }
            set {
                SetConfigurationDataProperty("RsAddress", _rsAddress, value);
            }
        }
        #endregion

        /// <summary>
        /// Flag order matters: CreateData reads args[0], args[1] and args[2] as input, RS-485 and
        /// output, matching the order the constructor passes them to the base.
        /// </summary>
        public WiegandModelView(IList<ConfigurationData> modelData, bool showInput,bool showRs485,bool showOutput) : base(modelData, showInput, showRs485, showOutput) { }

        /// <summary>
        /// A missing argument throws IndexOutOfRangeException, and an argument that is not a boxed
        /// bool throws InvalidCastException from the casts.
        /// </summary>
        protected override void CreateData(params object[] args) {
            _showInput = (bool)args[0];
            _showRs485 = (bool)args[1];
            _showOutput = (bool)args[2];

            // Input group: four mode values 0 to 3 shown as their own digits, and the facility
            // code input as disabled (0) or enabled (1).
            if (_showInput) {
                _wiegandModes = new List<SimpleConfigurationData>();
                _wiegandModes.Add(new SimpleConfigurationData { Name = "WIM", Value = "0", Description = "0" });
                _wiegandModes.Add(new SimpleConfigurationData { Name = "WIM", Value = "1", Description = "1" });
                _wiegandModes.Add(new SimpleConfigurationData { Name = "WIM", Value = "2", Description = "2" });
                _wiegandModes.Add(new SimpleConfigurationData { Name = "WIM", Value = "3", Description = "3" });
                _facilityInputModes = new List<SimpleConfigurationData>();
                _facilityInputModes.Add(new SimpleConfigurationData { Name = "WIFC", Value = "0", Description = Resources.ModeDisabled });
                _facilityInputModes.Add(new SimpleConfigurationData { Name = "WIFC", Value = "1", Description = Resources.ModeEnabled });

                // Seeding from element 0 gives WIM = "0" and WIFC = "0" (disabled) as the starting
                // values.
                CreateAndAddConfigurationEntry(out _wiegandMode, _wiegandModes[0].Name, _wiegandModes[0].Value, _wiegandModes[0].Description);
                CreateAndAddConfigurationEntry(out _facilityCodeInput, _facilityInputModes[0].Name, _facilityInputModes[0].Value, _facilityInputModes[0].Description);
            }
            // RS-485 group: baud rate, slave/master mode and bus address, all with empty
            // descriptions except the mode texts from resources.
            if (_showRs485) {

                _baudRateOptions = new List<SimpleConfigurationData> {
                    new SimpleConfigurationData("RSBAUD", "9600", ""),
                    new SimpleConfigurationData("RSBAUD", "19200", ""),
                    new SimpleConfigurationData("RSBAUD", "38400", ""),
                    new SimpleConfigurationData("RSBAUD", "57600", "")
                };
                _rsModeOptions = new List<SimpleConfigurationData>{new SimpleConfigurationData("MMODE", "0", Resources.SlaveMode), new SimpleConfigurationData("MMODE", "1", Resources.MasterMode)};
                _rsAddressOptions = new List<SimpleConfigurationData>();
                // Loop runs i = 1..16, giving sixteen MADD values "1" through "16"; there is no
                // address 0.
                for (int i = 1; i < 17; ++i)
                    _rsAddressOptions.Add(new SimpleConfigurationData("MADD", i.ToString(), ""));
                
                // Defaults are the first options: 9600 baud, MMODE "0" (slave) and address "1".
                CreateAndAddConfigurationEntry(out _baudRate, _baudRateOptions[0].Name, _baudRateOptions[0].Value, _baudRateOptions[0].Description);
                CreateAndAddConfigurationEntry(out _rsMode, _rsModeOptions[0].Name, _rsModeOptions[0].Value, _rsModeOptions[0].Description);
                CreateAndAddConfigurationEntry(out _rsAddress, _rsAddressOptions[0].Name, _rsAddressOptions[0].Value, _rsAddressOptions[0].Description);
            }
            // Output group: 26 or 36 bit Wiegand, data format 0 or 1, and odd (0) or even (1)
            // front and trailing parity.
            if (_showOutput) {
                _wiegandTypes = new List<SimpleConfigurationData>();
                _wiegandDataFormats = new List<SimpleConfigurationData>();
                _frontParities = new List<SimpleConfigurationData>();
                _trailingParities = new List<SimpleConfigurationData>();

                // Value holds the bit count sent to the device, while Description is the short
                // label W26 or W36.
                _wiegandTypes.Add(new SimpleConfigurationData { Name = "WNUM", Value = "26", Description = "W26" });
                _wiegandTypes.Add(new SimpleConfigurationData { Name = "WNUM", Value = "36", Description = "W36" });
                _wiegandDataFormats.Add(new SimpleConfigurationData { Name = "WOM", Value = "0", Description = "0" });
                _wiegandDataFormats.Add(new SimpleConfigurationData { Name = "WOM", Value = "1", Description = "1" });
                _frontParities.Add(new SimpleConfigurationData { Name = "WFP", Value = "0", Description = "Odd"});
                _frontParities.Add(new SimpleConfigurationData { Name = "WFP", Value = "1", Description = "Even" });
                _trailingParities.Add(new SimpleConfigurationData { Name = "WTP", Value = "0", Description = "Odd" });
                _trailingParities.Add(new SimpleConfigurationData { Name = "WTP", Value = "1", Description = "Even" });

                CreateAndAddConfigurationEntry(out _wiegandType, _wiegandTypes[0].Name, _wiegandTypes[0].Value, _wiegandTypes[0].Description);
                CreateAndAddConfigurationEntry(out _wiegandDataFormat, _wiegandDataFormats[0].Name, _wiegandDataFormats[0].Value, _wiegandDataFormats[0].Description);
                CreateAndAddConfigurationEntry(out _frontParity, _frontParities[0].Name, _frontParities[0].Value, _frontParities[0].Description);
                CreateAndAddConfigurationEntry(out _trailingParity, _trailingParities[0].Name, _trailingParities[0].Value, _trailingParities[0].Description);
                // Facility code output has no option list; it is seeded directly with WUSC = "0",
                // which lies inside the 0..255 range the FacilityCodeOutput property enforces.
                CreateAndAddConfigurationEntry(out _facilityCodeOutput, "WUSC", "0", "FacilityCodeOutput");
                
            }
        }

        /// <summary>
        /// Goes through the public setters, so each reset passes the same property name and range
        /// handling as a normal edit, and the groups reset here are the ones CreateData built.
        /// </summary>
        public override void ResetToDefaultData() {
            // Output defaults are facility code 0, W26, format 0 and odd parity on both ends,
            // matching the values seeded in CreateData.
            if (_showOutput) {
                FacilityCodeOutput = 0;
                WiegandType = _wiegandTypes[0];
                WiegandDataFormat = _wiegandDataFormats[0];
                FrontParity = _frontParities[0];
                TrailingParity = _trailingParities[0];
            }
            if (_showInput) {
                WiegandMode = _wiegandModes[0];
                FacilityCodeInput = _facilityInputModes[0];
            }
            if (_showRs485) {
                BaudRate = _baudRateOptions[0];
                RsMode = _rsModeOptions[0];
                RsAddress = _rsAddressOptions[0];
            }
        }

        /// <summary>
        /// The args array is not read; the result depends only on the flags stored by CreateData.
        /// </summary>
        public override IEnumerable<string> GetConfigParameterNames(params object[] args) {
            var names = new List<string>();
            if (_showInput) {
                names.Add(_wiegandMode.Name);
                names.Add(_facilityCodeInput.Name);
            }
            if (_showOutput) {
                names.Add(_wiegandType.Name);
                names.Add(_wiegandDataFormat.Name);
                names.Add(_frontParity.Name);
                names.Add(_trailingParity.Name);
                names.Add(_facilityCodeOutput.Name);
            }
            // Order is input names (WIM, WIFC) then output names (WNUM, WOM, WFP, WTP, WUSC); with
            // both flags false the list is empty rather than null.
            return names;
        }
    }
}
